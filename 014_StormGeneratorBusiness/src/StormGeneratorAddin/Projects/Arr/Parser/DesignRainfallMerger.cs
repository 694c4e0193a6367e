/*
 * Combines up to three design rainfall results into one new object. The request metadata comes
 * from the frequent and infrequent result. The AEP columns and entries of that result, then the
 * very frequent one, then the rare one, are added in that order.
 */
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Parser
{
    public class DesignRainfallMerger
    {
        /// <summary>
        /// Replaced at the start of each Merge and written by every helper method.
        /// </summary>
        private DesignRainfall _merged;

        public DesignRainfall Merge(DesignRainfall frequentAndInfrequent, DesignRainfall veryFrequent, DesignRainfall rare)
        {
            _merged = new DesignRainfall();

            CopyInitialFile(frequentAndInfrequent);
            MergeTable(veryFrequent);
            MergeTable(rare);

            return _merged;
        }

        private void CopyInitialFile(DesignRainfall source)
        {
            _merged.DateIssued = source.DateIssued;
            _merged.RequestedLatitude = source.RequestedLatitude;
            _merged.RequestedLongitude = source.RequestedLongitude;

            MergeTable(source);
        }

        private void MergeTable(DesignRainfall source)
        {
            // A null very frequent or rare result is skipped. The first argument must not be null,
            // because CopyInitialFile reads its metadata before reaching this check.
            if (source == null)
                return;

            MergeColumns(source);
            MergeEntries(source);
        }

        private void MergeColumns(DesignRainfall source)
        {
            foreach (Aep aep in source.Table.GetAllAeps())
                _merged.Table.AddAepColumn(aep);
        }

        private void MergeEntries(DesignRainfall source)
        {
            foreach (DesignRainfallEntry entry in source.Table.GetAllEntries())
                _merged.Table.AddEntry(entry.Duration.InMinutes, entry.Duration.DisplayName, entry.AepPercentage, entry.Depth);
        }
    }
}
