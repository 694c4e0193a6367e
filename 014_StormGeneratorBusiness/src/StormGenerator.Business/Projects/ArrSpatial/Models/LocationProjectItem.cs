/*
 * Pairs a location with the file name of its project.
 */
namespace ObdeTo.StormGenerator.Business.Projects.ArrSpatial.Models
{
    public class LocationProjectItem
    {
        public string Location { get; set; }
        public string ArrProjectFileName { get; set; }
    }
}
