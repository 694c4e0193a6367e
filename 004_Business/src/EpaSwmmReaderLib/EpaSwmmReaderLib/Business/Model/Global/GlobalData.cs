/*
 * Holds the global, non-network parts of a parsed .inp file in dictionaries whose keys ignore
 * case. Most Add overloads replace an earlier entry with the same key. Curves instead merge their
 * points into the existing curve, and timeseries items append entries to a series created the
 * first time its name appears. Timeseries calls share state: the last date seen is reused by later
 * lines that omit one.
 */
using System;
using System.Collections.Generic;


namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class GlobalData
    {
	    public Evaporation Evaporation { get; set; }

	    public Dictionary<string, Pollutant> PollutantsByName { get; } = new Dictionary<string, Pollutant>(StringComparer.InvariantCultureIgnoreCase);

	    public Dictionary<string, Timeseries> TimeSeriesByName { get; } = new Dictionary<string, Timeseries>(StringComparer.InvariantCultureIgnoreCase);

	    public Dictionary<string, Raingage> RaingagesByName { get; } = new Dictionary<string, Raingage>(StringComparer.InvariantCultureIgnoreCase);

	    public Dictionary<string, Aquifer> AquifersByName { get; } = new Dictionary<string, Aquifer>(StringComparer.InvariantCultureIgnoreCase);

	    public Dictionary<string, Pattern> PatternsByName { get; } = new Dictionary<string, Pattern>(StringComparer.InvariantCultureIgnoreCase);

	    public Dictionary<string, Landuse> LandusesByName { get; } = new Dictionary<string, Landuse>(StringComparer.InvariantCultureIgnoreCase);

	    public Dictionary<string, Buildup> BuildupById { get; } = new Dictionary<string, Buildup>(StringComparer.InvariantCultureIgnoreCase);

	    /// <summary>
	    /// Keyed by Washoff.Id, which is the landuse name joined directly to the pollutant name.
	    /// </summary>
	    public Dictionary<string, Washoff> WashoffById { get; } = new Dictionary<string, Washoff>(StringComparer.InvariantCultureIgnoreCase);
	    public Dictionary<string, Curve> CurvesByName { get; } = new Dictionary<string, Curve>(StringComparer.InvariantCultureIgnoreCase);

	    public Dictionary<string, Transect> TransectsByName { get; } = new Dictionary<string, Transect>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Date string carried from one timeseries line to the next; it is reset when a new series
        /// name first appears.
        /// </summary>
        private string _lastTimeseriesDate;
        private Common.Date _simulationStartDate;

      


        /// <summary>
        /// The order of steps matters. The series must exist, and the item's date must be filled
        /// in, before entries are built from it.
        /// </summary>
        public void Add(TimeseriesItem item, Common.Date simulationStartDate)
		{
			_simulationStartDate = simulationStartDate;
			InitTimeseries(item.Name);
			InitTimeseriesDate(item);
			AddTimeseriesEntries(item);
	    }

        public void Add(Pollutant pollutant)
	    {
			PollutantsByName[pollutant.Name] = pollutant;
	    }

	    public void Add(Raingage raingage)
	    {
		    RaingagesByName[raingage.Name] = raingage;
	    }

	    public void Add(Aquifer aquifer)
	    {
		    AquifersByName[aquifer.Name] = aquifer;
	    }

	    public void Add(Pattern pattern)
	    {
		    PatternsByName[pattern.Name] = pattern;
	    }

	    public void Add(Landuse landuse)
	    {
		    LandusesByName[landuse.Name] = landuse;
	    }

	    public void Add(Buildup buildup)
	    {
		    BuildupById[buildup.Id] = buildup;
	    }

	    public void Add(Washoff washoff)
	    {
		    WashoffById[washoff.Id] = washoff;
	    }

	    public void Add(Curve curve)
	    {
		    // A curve whose name is already present, in any letter case, adds its points to the
		    // stored curve; its own CurveType is not kept.
		    if(CurvesByName.ContainsKey(curve.Name))
		    {
			    CurvesByName[curve.Name].AddPoints(curve.XVals, curve.YVals);
				return;
		    }

			CurvesByName[curve.Name] = curve;
	    }

	    public void Add(Transect transact)
	    {
		    // Keyed by the X1 record's name, so X1 must be set before this call.
		    TransectsByName[transact.X1.Name] = transact;
	    }
        
        private void InitTimeseries(string name)
		{
			if (!TimeSeriesByName.ContainsKey(name))
			{
				_lastTimeseriesDate = null;
				TimeSeriesByName[name] = new Timeseries
				{
					Name = name,
				};
			}
		}

		private void InitTimeseriesDate(TimeseriesItem item)
		{
			if (!string.IsNullOrEmpty(item.Date))
			{
				_lastTimeseriesDate = item.Date;
				item.DateWasInInp = true;
				return;
			}

			// For the first dateless line of a series, this falls back to the simulation start
			// date, formatted MM/DD/YYYY by Date.ToString.
			if (string.IsNullOrEmpty(_lastTimeseriesDate))
			{
				_lastTimeseriesDate = _simulationStartDate.ToString();
			}

			item.Date = _lastTimeseriesDate;
			item.DateWasInInp = false;
		}

		private void AddTimeseriesEntries(TimeseriesItem item)
		{
			var timeseries = TimeSeriesByName[item.Name];

			foreach (var timeValuePair in item.TimeValues)
			{
				var entry = new TimeseriesEntry();
				// Each time/value pair becomes one entry, and all entries share the item's date,
				// parsed from its string.
				var dateStr = item.DateWasInInp ? item.Date : _lastTimeseriesDate;

				entry.Date = Converter.EpaParser.Converters.ToDate(dateStr);
				entry.DateWasFromInput = item.DateWasInInp;
				entry.Time = timeValuePair.Time;
				entry.Value = timeValuePair.Value;

				timeseries.Entries.Add(entry);
			}
		}
	}
}
