/*
 * Turns a project's stored file contents into one ArrData: Load parses the data hub text first,
 * since that creates the ArrData every later step writes into, then loads temporal or areal
 * patterns from CSV, sets the IFD table, and builds the AEP and duration lists offered for
 * selection. The lists come last because they depend on the IFD table and patterns loaded before
 * them. Data is null and ValidIfds is true until Load runs.
 */
using System.Collections.Generic;
using System.Linq;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Parser
{
    public class DataLoader
    {
        private ArrData _data;
        private readonly ArrProject _project;
        private bool _isUsingArealTemporalPatterns;
        /// <summary>
        /// Starts true and is reset by every Load, so it reflects only the latest IFD tables.
        /// </summary>
        private bool _validIfds = true;

        public DataLoader(ArrProject project)
        {
            _project = project;
        }

        public ArrData Data
        {
            get
            {
                return _data;
            }
        }

        public bool ValidIfds
        {
            get
            {
                return _validIfds;
            }
        }

        public void Load()
        {
            // This choice also decides which pattern list filters the durations later.
            _isUsingArealTemporalPatterns = _project.Arfs.IsSelected && _project.Arfs.UsePatterns;
            LoadArrDataHubData();
            LoadRainfallIncrements();
            LoadIfds();
            LoadSelectableAepsList();
            LoadSelectableDurationsList();
        }

        private void LoadArrDataHubData()
        {
            _data = new DataHubParser().Parse(_project.DataFiles.ArrDataHubText.Contents);
        }

        private void LoadArealTemporalPatterns()
        {
            string fileContents = _project.DataFiles.ArfTemporalPatternsCsv.Contents;
            // With no areal CSV content, ArealTemporalPatterns is left as the data hub parser
            // produced it.
            if (string.IsNullOrEmpty(fileContents)) return;

            ArealTemporalPatternParser parser = new ArealTemporalPatternParser(_project.Arfs.TotalCatchmentAreaInKm2);
            _data.ArealTemporalPatterns = parser.Parse(fileContents);
        }

        private void LoadTemporalPatterns()
        {
            string fileContents = _project.DataFiles.ArrTemporalPatternsIncrementsCsv.Contents;
            // With CSV content, patterns parsed from the data hub text are replaced entirely; with
            // none they are kept.
            if (string.IsNullOrEmpty(fileContents)) return;

            _data.TemporalPatterns = new TemporalPatternParser().Parse(fileContents);
        }

        private void LoadRainfallIncrements()
        {
            if (_isUsingArealTemporalPatterns)
            {
                LoadArealTemporalPatterns();
            }
            else
            {
                LoadTemporalPatterns();
            }
        }

        private void LoadIfds()
        {
            _validIfds = true;
            DesignRainfallParser parser = new DesignRainfallParser();
            DesignRainfall mainDesignRainfall = parser.Parse(_project.DataFiles.BomIfds.Contents);

            // The very frequent and rare tables are parsed and merged with the main one only when
            // the download setting includes them.
            if (_project.DownloadConfig.IncludeVeryFrequentAndRareIfds)
            {
                DesignRainfall veryFrequentDesignRainfall = parser.Parse(_project.DataFiles.BomIfdsVeryFrequent.Contents);
                DesignRainfall rareDesignRainfall = parser.Parse(_project.DataFiles.BomIFdsRare.Contents);

                DesignRainfallMerger merger = new DesignRainfallMerger();
                _data.Ifds = merger.Merge(mainDesignRainfall, veryFrequentDesignRainfall, rareDesignRainfall);
            }
            else
            {
                _data.Ifds = mainDesignRainfall;
            }

            // A table with no durations or no AEPs marks IFDs invalid, but loading goes on and the
            // lists fall back to pattern data.
            if (_data.Ifds.Table.DurationCount <= 0 || _data.Ifds.Table.AepCount <= 0)
            {
                _validIfds = false;
            }
        }

        private void LoadSelectableAepsList()
        {
            _data.AEPs = new List<Aep>();

            // Falls back to the AEP groups found in the temporal patterns when the IFD table has
            // no AEPs.
            if (_data.Ifds.Table.AepCount > 0)
            {
                LoadAepsListFromBomIfds();
            }
            else
            {
                LoadAepsListFromArrDataOnly();
            }
        }

        private void LoadSelectableDurationsList()
        {
            _data.Durations = new List<Duration>();

            if (_data.Ifds.Table.DurationCount > 0)
            {
                LoadDurationsFromBomIfds();
            }
            else
            {
                LoadDurationsFromArrDataHubOnly();
            }
        }

        /// <summary>
        /// Lists each distinct pattern duration once, in first-seen order, labelled with its
        /// minutes; patterns of 30, 60 and 30 minutes give 30 and 60.
        /// </summary>
        private void LoadDurationsFromArrDataHubOnly()
        {
            HashSet<int> durations = new HashSet<int>();
            foreach (TemporalPattern tp in _data.TemporalPatterns)
            {
                if (!durations.Contains(tp.DurationInMins))
                {
                    durations.Add(tp.DurationInMins);
                    _data.Durations.Add(new Duration(tp.DurationInMins, tp.DurationInMins.ToString()));
                }
            }
        }

        private void LoadDurationsFromBomIfds()
        {
            // Keeps only IFD durations with at least one pattern of the kind in use; IFD durations
            // 60, 120 and 180 with patterns for 60 and 180 give 60 and 180. With no standard
            // patterns, none are kept.
            foreach (Duration duration in _data.Ifds.Table.GetAllDurations())
            {
                if (_isUsingArealTemporalPatterns)
                {
                    if (_data.ArealTemporalPatterns.FirstOrDefault(p => p.DurationInMins == duration.InMinutes) != null)
                    {
                        _data.Durations.Add(duration);
                    }
                }
                else
                {
                    if (_data.TemporalPatterns.Count > 0 &&
                       _data.TemporalPatterns.FirstOrDefault(tp => tp.DurationInMins == duration.InMinutes) != null)
                    {
                        _data.Durations.Add(duration);
                    }
                }
            }
        }

        private void LoadAepsListFromBomIfds()
        {
            foreach (var aep in _data.Ifds.Table.GetAllAeps())
            {
                _data.AEPs.Add(aep);
            }
        }

        private void LoadAepsListFromArrDataOnly()
        {
            // One Aep per distinct AepGroup, in first-seen order.
            HashSet<AepGroup> included = new HashSet<AepGroup>();
            foreach (TemporalPattern tp in _data.TemporalPatterns)
            {
                if (!included.Contains(tp.AepGroup))
                {
                    included.Add(tp.AepGroup);
                    Aep aep = new Aep(ConvertToAepPercentage(tp.AepGroup), tp.AepGroup);
                    _data.AEPs.Add(aep);
                }
            }
        }

        /// <summary>
        /// Fixed label per group; any group not listed here gets 1.0%.
        /// </summary>
        private string ConvertToAepPercentage(AepGroup aepGroup)
        {
            if (aepGroup == AepGroup.Rare)
                return "1%";
            else if (aepGroup == AepGroup.Intermediate)
                return "5%";
            else if (aepGroup == AepGroup.Frequent)
                return "20%";
            else
                return "1.0%";
        }
    }
}
