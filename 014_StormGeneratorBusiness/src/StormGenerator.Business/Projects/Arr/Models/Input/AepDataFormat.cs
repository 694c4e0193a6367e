/*
 * The three notations an AEP value can be given in: EY, OneInX and Percentage.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public enum AepDataFormat
    {
        EY,
        OneInX,
        Percentage
    }
}
