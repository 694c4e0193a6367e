/*
 * Plain property holders filled by RedxXMLReader: a profile owns an array of data points, and each
 * data point owns an array of rain depths.
 */
namespace LandXMLLib.XMLClasses.Redx
{
    public class RainfallProfile
    {
        public string Title { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        /// <summary>
        /// The reader sets these to 0 by default and to 1 when the matching attribute is present.
        /// </summary>
        public int StartDateSet { get; set; }
        public int StartTimeSet { get; set; }
        public int TimeStep { get; set; }
        public int NumberOfProfiles { get; set; }
        /// <summary>
        /// Counts R elements over every data point, not per point.
        /// </summary>
        public int RainfallEntries { get; set; }
        public RainfallData[] RainfallData { get; set; }
    }

    public class RainfallData
    {
        public int RainfallDataIndex { get; set; }
        public int RainfallDuration { get; set; }
        public RainDrop[] RainDrops { get; set; }
    }

    public class RainDrop
    {
        public int RainIndex { get; set; }
        public double RainDepth { get; set; }
    }
}
