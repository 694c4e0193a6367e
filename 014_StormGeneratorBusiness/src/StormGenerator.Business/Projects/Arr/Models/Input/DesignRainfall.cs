/*
 * Wraps a design rainfall depth table together with its issue date and the requested coordinates.
 */
using System;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class DesignRainfall
    {
        public DesignRainfall()
        {
            // The table starts empty so callers can add entries right away.
            Table = new DesignRainfallTable();
        }

        public DateTime DateIssued { get; set; }
        public double RequestedLatitude { get; set; }
        public double RequestedLongitude { get; set; }
        public DesignRainfallTable Table { get; set; }
    }
}
