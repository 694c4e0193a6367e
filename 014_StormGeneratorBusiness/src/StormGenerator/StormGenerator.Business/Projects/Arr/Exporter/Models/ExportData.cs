/*
 * Collects everything one export needs: ensembles, rainfall databases, global storm definitions,
 * report rows, one storm loss and a base multiplier. The constructor starts every list empty. The
 * list properties are get-only, so callers fill them in place with Add rather than replacing them.
 */
using System.Collections.Generic;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models
{
    public class ExportData
    {
        public List<Ensemble> Ensembles { get; }
        public List<RainfallGldb> RainfallGldbs { get; }
        public List<GlobalStorm> GlobalStorms { get; }
        public List<StormReportRow> StormReportRows { get; }
        public InitialContinuingLoss StormLoss { get; }
        public double BaseMultiplier { get; }

        /// <summary>
        /// loss may be null; both the report's infiltration section and the XPX exporter treat null
        /// as "no storm losses".
        /// </summary>
        public ExportData(InitialContinuingLoss loss, double baseMultiplier, bool shouldExportGlobalStormsToCsv)
        {
            StormLoss = loss;
            BaseMultiplier = baseMultiplier;

            Ensembles = new List<Ensemble>();
            RainfallGldbs = new List<RainfallGldb>();
            GlobalStorms = new List<GlobalStorm>();
            StormReportRows = new List<StormReportRow>();
        }
    }
}
