/*
 * Stores design rainfall depths keyed by duration in minutes and then by AEP percentage, along
 * with separate registries of Duration and Aep objects. AddEntry creates a duration row and its
 * Duration on first use. AEP columns are registered separately through AddAepColumn, so depths and
 * column objects are never checked against each other. Callers can look up a single depth or
 * enumerate entries, AEPs and durations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Convert;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class DesignRainfallTable
    {
        /// <summary>
        /// The outer key is duration in minutes, the inner key is AEP percentage, and the value is
        /// the depth.
        /// </summary>
        private Dictionary<int, Dictionary<double, double>> _depths;
        private Dictionary<double, Aep> _aepPercentageToAep;
        private Dictionary<int, Duration> _durationInMinsToDurationDetails;

        public int AepCount => _aepPercentageToAep.Keys.Count;
        public int DurationCount => _durationInMinsToDurationDetails.Keys.Count;

        public DesignRainfallTable()
        {
            _aepPercentageToAep = new Dictionary<double, Aep>();
            _durationInMinsToDurationDetails = new Dictionary<int, Duration>();
            _depths = new Dictionary<int, Dictionary<double, double>>();
        }

        /// <summary>
        /// The first depth stored for a duration and percentage is kept: a repeat returns false and
        /// leaves that depth unchanged. The title is used only when the duration row is first
        /// created.
        /// </summary>
        public bool AddEntry(int durationInMins, string durationTitle, double aepPercentage, double depth)
        {
            var depthsForDuration = GetOrAddDurationRow(durationInMins, durationTitle);

            if (!depthsForDuration.ContainsKey(aepPercentage))
            {
                depthsForDuration.Add(aepPercentage, depth);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns 1 instead of throwing when either the duration or the exact percentage is
        /// missing.
        /// </summary>
        public double Lookup(int durationInMins, double aepPercentage)
        {
            if (_depths.ContainsKey(durationInMins))
            {
                var depthsForDuration = _depths[durationInMins];

                if (depthsForDuration.ContainsKey(aepPercentage))
                {
                    var depth = depthsForDuration[aepPercentage];
                    return depth;
                }
            }

            return 1;
        }

        private Dictionary<double, double> GetOrAddDurationRow(int durationInMins, string durationTitle)
        {
            if (_depths.ContainsKey(durationInMins))
            {
                return _depths[durationInMins];
            }

            var row = new Dictionary<double, double>();
            _depths.Add(durationInMins, row);
            _durationInMinsToDurationDetails.Add(durationInMins, new Duration(durationInMins, durationTitle));
            return row;
        }

        /// <summary>
        /// Keyed by AsPercentage, which is the mapped row value. Two titles that map to the same
        /// table row therefore share one column, and the first one added is kept.
        /// </summary>
        public void AddAepColumn(Aep aep)
        {
            if (!_aepPercentageToAep.ContainsKey(aep.AsPercentage))
            {
                _aepPercentageToAep[aep.AsPercentage] = aep;
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a percentage with no registered column.
        /// </summary>
        public Aep GetAep(double aepPercentage)
        {
            return _aepPercentageToAep[aepPercentage];
        }

        /// <summary>
        /// Yields entries lazily in the dictionaries' enumeration order, without sorting. Adding
        /// entries while enumerating makes the enumerator throw.
        /// </summary>
        public IEnumerable<DesignRainfallEntry> GetAllEntries()
        {
            foreach (var durationInMins in _depths.Keys)
            {
                var durationRow = _depths[durationInMins];
                var duration = _durationInMinsToDurationDetails[durationInMins];

                foreach (var aepKey in durationRow.Keys)
                {
                    var depth = durationRow[aepKey];

                    yield return new DesignRainfallEntry
                    {
                        Duration = duration,
                        AepPercentage = aepKey,
                        Depth = depth
                    };
                }
            }
        }

        /// <summary>
        /// Sorted by percentage in ascending order, so the rarest AEP comes first.
        /// </summary>
        public IEnumerable<Aep> GetAllAeps()
        {
            var allAeps = _aepPercentageToAep.Values.OrderBy(x => x.AsPercentage);

            foreach (var aep in allAeps)
            {
                yield return aep;
            }
        }

        /// <summary>
        /// Sorted by minutes in ascending order.
        /// </summary>
        public IEnumerable<Duration> GetAllDurations()
        {
            var allDurations = _durationInMinsToDurationDetails.Values.OrderBy(x => x.InMinutes);

            foreach (var duration in allDurations)
            {
                yield return duration;
            }
        }
    }
}
