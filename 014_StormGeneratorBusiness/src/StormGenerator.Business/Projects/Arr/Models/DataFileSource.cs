/*
 * Where a data file comes from: none, a file, or remote.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public enum DataFileSource
    {
        None = 0,
        File = 1,
        Remote = 2
    }
}
