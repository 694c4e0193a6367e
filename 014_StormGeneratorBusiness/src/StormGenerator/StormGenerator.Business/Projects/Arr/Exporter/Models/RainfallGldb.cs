/*
 * Everything needed to write one rainfall database item: name, comment, time step, increments,
 * overall multiplier, a start date and time split into parts, AEP and duration. The increments
 * count is also written as the data index. Base, ARF and IFD multipliers travel alongside, but the
 * exporter here writes only Multiplier.
 */
using System.Collections.Generic;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models
{
    public class RainfallGldb
    {
        public string Name { get; set; }
        public string Comment { get; set; }
        public int TimeStep { get; set; }
        public List<double> Increments { get; set; }
        public double Multiplier { get; set; }
        public int StartYear { get; set; }
        public int StartMonth { get; set; }
        public int StartDay { get; set; }
        public int StartHour { get; set; }
        public int StartMin { get; set; }
        public int StartSec { get; set; }
        public Aep Aep { get; set; }
        public int DurationInMins { get; set; }
        public double BaseMultiplier { get; set; }
        public double ArfMultiplier { get; set; }
        public double IfdMultiplier { get; set; }
    }
}
