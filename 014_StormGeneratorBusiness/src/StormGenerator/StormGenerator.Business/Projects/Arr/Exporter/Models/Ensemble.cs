/*
 * Groups the temporal patterns that share one AEP, AEP group, duration in minutes and region into
 * a single holder for export.
 */
using System.Collections.Generic;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models
{
    public class Ensemble
    {
        public Aep Aep { get; set; }
        public AepGroup AepGroup { get; set; }
        public int DurationInMins { get; set; }
        public string Region { get; set; }
        public List<TemporalPattern> TemporalPatterns { get; set; }
    }
}
