/*
 * Turns a project's selections and the parsed ArrData into an ExportData holding ensembles,
 * rainfall items, global storms and report rows. Build first derives the storm loss, then creates
 * the ExportData, and then fills the ensemble list with one entry per selected AEP, selected
 * duration and pattern region. Only after that does it walk each ensemble's temporal patterns. For
 * each pattern it asks the shared NameProvider for an ensemble name and an item name. Depending on
 * the export options it then adds a rainfall item and a global storm that refers to that item by
 * name, and it adds a report row in every case. The rainfall multiplier combines the base
 * multiplier, an IFD table lookup and a factor from ArfCalculator, and pre-burst increments may be
 * placed before the pattern's own increments.
 */
using System.Collections.Generic;
using System.Linq;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter
{
    public class ExportDataBuilder
    {
        /// <summary>
        /// Used for report cells: up to four decimals with trailing zeros dropped, e.g. 0.90000
        /// shows as 0.9 and 12.34567 shows as 12.3457.
        /// </summary>
        private const string DoubleDisplayFormat = "0.####";

        /// <summary>
        /// Built once in the constructor from the project's naming options, so every name produced
        /// during Build comes from the same formats and location.
        /// </summary>
        private readonly NameProvider _nameProvider;
        private ArrProject _projectData;
        private ArrData _arrData;
        private ExportData _exportData;
        private bool _requiresLocation;
        private string _location;

        public ExportDataBuilder(ArrProject projectData, ArrData arrData, bool requiresLocation, string location)
        {
            _projectData = projectData;
            _arrData = arrData;
            _requiresLocation = requiresLocation;
            _location = location;
            // The fields are assigned before this call because CreateNameProvider reads
            // _requiresLocation, _location, _projectData and _arrData.
            _nameProvider = CreateNameProvider();
        }

        public ExportData Build()
        {
            // The storm loss is computed before ExportData exists because its constructor takes
            // it; the value may be null.
            var initialContinuingLoss = GetStormLoss();
            _exportData = new ExportData(
                initialContinuingLoss,
                _projectData.BaseMultiplier,
                _projectData.ExportOptions.GlobalStormsToLegacyCsv);
            // The ensemble list must be filled before ProcessEnsembles, which only iterates
            // _exportData.Ensembles.
            PrepareEnsembleList();
            ProcessEnsembles();
            return _exportData;
        }

        private NameProvider CreateNameProvider()
        {
            // The default formats key names on the region. When a location is required, the
            // spatial formats key them on the location token instead, and only then is the
            // location text passed on; otherwise an empty string replaces that token.
            var itemNameFormat = NameProvider.DefaultItemNameFormat;
            var ensembleNameFormat = NameProvider.DefaultEnsembleNameFormat;
            var location = "";
            if (_requiresLocation)
            {
                itemNameFormat = NameProvider.DefaultSpatialItemNameFormat;
                ensembleNameFormat = NameProvider.DefaultSpatialEnsembleNameFormat;
                location = _location;
            }

            // Custom formats replace both defaults but still receive the location chosen above, so
            // {location} in a custom format becomes empty unless a location is required.
            if (_projectData.CustomNames.IsSelected)
            {
                return new NameProvider(
                    _projectData.CustomNames.ItemNameFormat,
                    _projectData.CustomNames.EnsembleNameFormat,
                    _arrData.RainfallRegions,
                    location);
            }
            return new NameProvider(itemNameFormat, ensembleNameFormat, _arrData.RainfallRegions, location);
        }

        /// <summary>
        /// For each selected AEP and each selected duration, the matching patterns are split by
        /// region and each region becomes one Ensemble. E.g. two AEPs, three durations and patterns
        /// from two regions give 2 × 3 × 2 = 12 ensembles.
        /// </summary>
        private void PrepareEnsembleList()
        {
            foreach (var aep in _projectData.Aeps.Where(a => a.IsSelected))
            {
                foreach (var duration in _projectData.Durations.Where(d => d.IsSelected))
                {
                    // Both lookups match by name. A selected name with no match leaves the result
                    // null, and the next line then throws.
                    var aepData = _arrData.AEPs.Find(x => x.Name == aep.Name);
                    var durationData = _arrData.Durations.Find(x => x.DisplayName == duration.Name);
                    var allTemporalPatternsForAep = GetTemporalPatterns(aepData.Group, durationData.InMinutes);
                    // Groups keep the order in which each region first appears in the pattern
                    // list.
                    var temporalPatternsByRegion = allTemporalPatternsForAep.GroupBy(p => p.Region);

                    foreach (var p in temporalPatternsByRegion)
                    {
                        AddEnsemble(
                            aepData, 
                            durationData.InMinutes, 
                            p.Key, 
                            p.ToList());
                    }
                }
            }
        }

        /// <summary>
        /// Areal patterns replace the standard ones only when ARFs are selected and set to use
        /// patterns. Otherwise a pattern must match both the AEP group and the duration.
        /// </summary>
        private List<TemporalPattern> GetTemporalPatterns(AepGroup aepGroup, int durationInMins)
        {
            if (_projectData.Arfs.IsSelected && _projectData.Arfs.UsePatterns)
            {
                return GetArealTemporalPatterns(aepGroup, durationInMins);
            }
            return _arrData.TemporalPatterns.FindAll(p => p.AepGroup == aepGroup && p.DurationInMins == durationInMins);
        }

        /// <summary>
        /// Areal patterns are chosen by duration alone and each one is given the caller's AEP
        /// group, so every AEP group receives the same patterns.
        /// </summary>
        private List<TemporalPattern> GetArealTemporalPatterns(AepGroup aepGroup, int durationInMins)
        {
            var arealPatterns =
                _arrData.ArealTemporalPatterns.FindAll(p => p.DurationInMins == durationInMins);
            // The counter runs across all regions before grouping. With regions A, A, B the
            // patterns get numbers 1, 2, 3, so region B's only pattern is number 3. The same
            // number serves as the event id text and as NumberInGroup.
            var i = 1;
            var temporalPatterns = new List<TemporalPattern>();
            foreach (var atp in arealPatterns)
            {
                var tp = new TemporalPattern(
                    i.ToString(),
                    atp.DurationInMins,
                    atp.TimeStep,
                    atp.Region,
                    aepGroup,
                    i,
                    atp.Increments);
                temporalPatterns.Add(tp);
                i++;
            }
            return temporalPatterns;
        }

        private void AddEnsemble(Aep aep, int durationInMins, string region, List<TemporalPattern> temporalPatterns)
        {
            var ensemble = new Ensemble
            {
                Aep = aep,
                DurationInMins = durationInMins,
                Region = region,
                TemporalPatterns = temporalPatterns
            };
            _exportData.Ensembles.Add(ensemble);
        }

        /// <summary>
        /// Returns null, meaning no loss is exported, when there is no data, no storm loss, or the
        /// infiltration option is off.
        /// </summary>
        private InitialContinuingLoss GetStormLoss()
        {
            if (_arrData == null || _arrData.StormLoss == null)
            {
                return null;
            }
            if (!_projectData.ExportOptions.Infiltration)
            {
                return null;
            }
            var stormLoss = _arrData.StormLoss;
            return new InitialContinuingLoss(stormLoss.Initial, stormLoss.Continuing, stormLoss.IsArid);
        }

        private void ProcessEnsembles()
        {
            foreach (var ensemble in _exportData.Ensembles)
            {
                ProcessEnsemble(ensemble);
            }
        }

        /// <summary>
        /// showArf is passed to both name calls so the {areal} token is filled only when ARFs are
        /// selected. A report row is added for every pattern even when neither rainfall nor global
        /// storms are exported.
        /// </summary>
        private void ProcessEnsemble(Ensemble ensemble)
        {
            var showArf = _projectData.Arfs.IsSelected;
            foreach (var tp in ensemble.TemporalPatterns)
            {
                var ensembleName = _nameProvider.CreateEnsembleName(ensemble.Aep, tp, showArf);
                var itemName = _nameProvider.CreateItemName(ensemble.Aep, tp, showArf);

                if (_projectData.ExportOptions.Rainfall)
                {
                    ProcessRainfallGldbItem(ensemble.Aep, tp, itemName);
                }

                if (_projectData.ExportOptions.GlobalStorms)
                {
                    // The storm refers to its rainfall item through the shared itemName.
                    ProcessStormItem(ensemble.Aep, tp, ensembleName, itemName);
                }

                AddReportRow(ensemble, tp, ensembleName, itemName);
            }
        }

        /// <summary>
        /// The multiplier is BaseMultiplier × the IFD value for the pattern's duration and AEP
        /// percentage × the ARF. E.g. base 1.0, IFD 50 and ARF 0.9 give 45. The three parts are
        /// also stored separately on the item.
        /// </summary>
        private void ProcessRainfallGldbItem(Aep aep, TemporalPattern tp, string itemName)
        {
            var ifdMultiplier = _arrData.Ifds.Table.Lookup(tp.DurationInMins, aep.AsPercentage);
            var arfMultiplier = GetArf(tp.DurationInMins, aep);
            var multiplier = _projectData.BaseMultiplier * ifdMultiplier * arfMultiplier;
            var increments = GetIncrements(aep, tp);

            var rainfallGldb = new RainfallGldb
            {
                Name = itemName,
                Comment = GetRainfallComment(tp),
                TimeStep = tp.TimeStep,
                Increments = increments,

                Multiplier = multiplier,
                IfdMultiplier = ifdMultiplier,
                ArfMultiplier = arfMultiplier,
                BaseMultiplier = _projectData.BaseMultiplier,

                StartYear = System.DateTime.Now.Year,
                StartMonth = 1,
                StartDay = 1,
                StartHour = 0,
                StartMin = 0,
                StartSec = 0,

                Aep = aep,
                DurationInMins = tp.DurationInMins
            };
            _exportData.RainfallGldbs.Add(rainfallGldb);
        }

        /// <summary>
        /// Returns 1, which leaves the multiplier unchanged, unless ARFs are selected and set to
        /// use depths. The AEP goes to the calculator as a fraction, e.g. 1% becomes 0.01.
        /// </summary>
        private double GetArf(int durationInMins, Aep aep)
        {
            if (!_projectData.Arfs.IsSelected)
            {
                return 1;
            }
            if (!_projectData.Arfs.UseDepths)
            {
                return 1;
            }
            var arf = ArfCalculator.Calculate(
                _projectData.Arfs.LongDurationCoefficients,
                _projectData.Arfs.TotalCatchmentAreaInKm2,
                durationInMins,
                aep.AsPercentage / 100.0);
            return arf;
        }

        /// <summary>
        /// Pre-burst increments, when there are any, come first, and the pattern's own increments
        /// follow unchanged. A new list is built, so the pattern's own list is only read.
        /// </summary>
        private List<double> GetIncrements(Aep aep, TemporalPattern tp)
        {
            var increments = new List<double>();
            if (_projectData.PreBurst.IsSelected && _projectData.PreBurst.NumberOfPreBurstTimeSteps > 0)
            {
                AddPreBurst(aep, tp, increments);
            }
            increments.AddRange(tp.Increments);
            return increments;
        }

        private void AddPreBurst(Aep aep, TemporalPattern tp, List<double> increments)
        {
            var preBurstItem = GetPreBurstItem(tp.DurationInMins, aep);
            // No table entry means no pre-burst steps are added.
            if (preBurstItem == null)
            {
                return;
            }
            // The pre-burst ratio is split evenly over the steps and rounded to four decimals.
            // E.g. ratio 0.1 over 3 steps gives 0.0333 three times, so the added total can differ
            // slightly from the ratio.
            var preBurstIncrement = System.Math.Round(preBurstItem.Ratio / _projectData.PreBurst.NumberOfPreBurstTimeSteps, 4);
            for (int i = 0; i < _projectData.PreBurst.NumberOfPreBurstTimeSteps; i++)
            {
                increments.Add(preBurstIncrement);
            }
        }

        /// <summary>
        /// Looks up the entry by duration and whole-number AEP; the Interpolate option is passed
        /// through to the table.
        /// </summary>
        private PreBurstItem GetPreBurstItem(int durationInMins, Aep aep)
        {
            return _arrData.PreBurstTable.GetPreBurstItem(
                durationInMins,
                aep.AsInt,
                _projectData.PreBurst.Interpolate);
        }

        private string GetRainfallComment(TemporalPattern tp)
        {
            return string.Format(
                "EventId: {0} Duration: {1} AEP Group: {2} Region: {3}",
                tp.EventId,
                tp.DurationInMins,
                tp.AepGroup,
                tp.Region);
        }

        private void ProcessStormItem(Aep aep, TemporalPattern tp, string groupName, string itemName)
        {
            var stormItem = new GlobalStorm
            {
                IsEnabled = true,
                GroupName = groupName,
                Name = itemName,
                ReturnPeriod = aep.Name,
                RainfallGldb = itemName,
                ShowOverrideMultiplier = false,
                Multiplier = 1
            };
            _exportData.GlobalStorms.Add(stormItem);
        }

        /// <summary>
        /// Every row field is text. The region uses the AbbrevArr code while names use AbbrevXp,
        /// and the IFD value is looked up for the ensemble's duration. ARF shows '-' when ARFs are
        /// off, but shows the computed value, possibly 1, when they are on.
        /// </summary>
        private void AddReportRow(Ensemble ensemble, TemporalPattern tp, string groupName, string itemName)
        {
            var row = new StormReportRow();

            row.StormName = itemName;
            row.EnsembleName = groupName;
            row.TemporalPatternRegion = _arrData.RainfallRegions.Get(tp.Region).AbbrevArr;
            row.DesignRainfallClass = tp.AepGroup.ToString();
            row.AEP = ensemble.Aep.Name;
            row.Duration = NameProvider.GetDurationString(ensemble.DurationInMins);
            row.PatternNumber = tp.NumberInGroup.ToString();

            var ifd = _arrData.Ifds.Table.Lookup(ensemble.DurationInMins, ensemble.Aep.AsPercentage);
            row.Ifd = ifd.ToString(DoubleDisplayFormat);

            var arf = GetArf(tp.DurationInMins, ensemble.Aep);
            row.Arf = _projectData.Arfs.IsSelected ? arf.ToString(DoubleDisplayFormat) : "-";

            row.BaseMultiplier = _projectData.BaseMultiplier.ToString(DoubleDisplayFormat);
            AddPreBurstToRow(row, ensemble.DurationInMins, ensemble.Aep);

            _exportData.StormReportRows.Add(row);
        }

        private void AddPreBurstToRow(StormReportRow row, int durationInMins, Aep aep)
        {
            if (_projectData.PreBurst.IsSelected)
            {
                SetPreBurst(row, durationInMins, aep);
            }
            else
            {
                SetNoPreBurst(row);
            }
        }

        private void SetNoPreBurst(StormReportRow row)
        {
            row.PreBurstRatio = "-";
            row.NoPreBurstTimesteps = "-";
        }

        /// <summary>
        /// When pre-burst is selected but the table has no entry, the row falls back to '-' as in
        /// the unselected case. A selected pre-burst with zero steps still shows the ratio and '0'
        /// here, even though GetIncrements adds nothing.
        /// </summary>
        private void SetPreBurst(StormReportRow row, int durationInMins, Aep aep)
        {
            var preBurstItem = GetPreBurstItem(durationInMins, aep);
            if (preBurstItem != null)
            { 
                row.PreBurstRatio = preBurstItem.Ratio.ToString(DoubleDisplayFormat);
                row.NoPreBurstTimesteps = _projectData.PreBurst.NumberOfPreBurstTimeSteps.ToString();
            }
            else
            {
                SetNoPreBurst(row);
            }            
        }
    }
}
