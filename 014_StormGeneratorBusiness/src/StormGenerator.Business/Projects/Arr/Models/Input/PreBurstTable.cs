/*
 * Stores pre-burst depth and ratio items in a grid whose rows are durations in minutes and whose
 * columns are integer AEP keys, and answers lookups for any duration and AEP. InitAepColumns must
 * run before any rows are added, because each row array is indexed by the column positions it
 * assigns. A lookup picks the column by exact or next-higher AEP key. It picks the row by exact
 * duration, by linear interpolation between neighbouring rows, by linear scaling below the first
 * row, or by the last row above the range.
 */
using System.Collections.Generic;
using System.Linq;
using static System.Convert;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class PreBurstTable
    {
        /// <summary>
        /// Maps each AEP key to its position in every row array, in the order the titles were
        /// given.
        /// </summary>
        private readonly Dictionary<int, int> _aepNameToColumnIndexes;
        /// <summary>
        /// The same keys kept sorted, so the next-higher key can be found.
        /// </summary>
        private readonly SortedList<int, int> _aepKeys;
        private readonly Dictionary<int, int> _durationInMinsToRowIndexes;
        private readonly List<PreBurstItem[]> _tableData;

        public PreBurstTable()
        {
            _tableData = new List<PreBurstItem[]>();
            _aepNameToColumnIndexes = new Dictionary<int, int>();
            _aepKeys = new SortedList<int, int>();
            _durationInMinsToRowIndexes = new Dictionary<int, int>();
        }

        public int ColumnCount => _aepNameToColumnIndexes.Count;
        public int RowCount => _durationInMinsToRowIndexes.Count;

        /// <summary>
        /// Each title must be an integer string. A non-numeric title throws FormatException, and a
        /// repeated one throws ArgumentException.
        /// </summary>
        public void InitAepColumns(string[] columnTitles)
        {
            foreach (var columnTitle in columnTitles)
            {
                var columnIndex = _aepNameToColumnIndexes.Count;
                var aepKey = System.Convert.ToInt32(columnTitle);
                _aepNameToColumnIndexes.Add(aepKey, columnIndex);
                _aepKeys.Add(aepKey, aepKey);
            }
        }

        /// <summary>
        /// Rows are expected in ascending duration order, because the first, last and neighbour
        /// lookups read the keys in enumeration order. Each array must hold one item per column,
        /// and a repeated duration throws.
        /// </summary>
        public void AddRow(int durationInMins, PreBurstItem[] preBurstItems)
        {
            var rowIndex = _durationInMinsToRowIndexes.Count;
            _durationInMinsToRowIndexes.Add(durationInMins, rowIndex);
            _tableData.Add(preBurstItems);
        }

        /// <summary>
        /// Returns null when the table has no rows or no columns. With interpolate false, a missing
        /// duration under 60 minutes takes the 60-minute row as it is; every other missing duration
        /// is still interpolated or extrapolated.
        /// </summary>
        public PreBurstItem GetPreBurstItem(int durationInMins, int aepInt, bool interpolate = true)
        {
            if (RowCount == 0 || ColumnCount == 0) return null;

            if (!_durationInMinsToRowIndexes.ContainsKey(durationInMins))
            {
                if (!interpolate && durationInMins < 60 && _durationInMinsToRowIndexes.ContainsKey(60))
                {
                    return GetPerBurstForDurationAndAepInt(60, aepInt);
                }

                return GetPreBurstItemByInterpolation(durationInMins, aepInt);
            }

            return GetPerBurstForDurationAndAepInt(durationInMins, aepInt);
        }

        private PreBurstItem GetPerBurstForDurationAndAepInt(int durationInMins, int aepInt)
        {
            var rowIndex = _durationInMinsToRowIndexes[durationInMins];
            var columnIndex = GetColumnIndex(aepInt);

            return GetItem(rowIndex, columnIndex);
        }


        /// <summary>
        /// Picks the column, then chooses scaling below the first duration, the last row above the
        /// final duration, or interpolation between two rows.
        /// </summary>
        private PreBurstItem GetPreBurstItemByInterpolation(int durationInMins, int aepInt)
        {
            var columnIndex = GetColumnIndex(aepInt);

            if (durationInMins < GetFirstDuration())
            {
                return GetPreBurstForLessThanMinDuation(durationInMins, columnIndex);
            }

            if (durationInMins > GetLastDuration())
            {
                return GetPreBurstForLastDuration(columnIndex);
            }

            return GetInterpolatedItem(durationInMins, columnIndex);
        }

        /// <summary>
        /// Finds the neighbouring pair of durations that brackets the value and interpolates both
        /// depth and ratio linearly. For example, rows at 60 and 90 minutes with depths 10 and 16
        /// give a depth of 12 at 70 minutes (fraction 1/3). This is only reached for a duration
        /// strictly inside the range and absent from the table, so a bracketing pair exists.
        /// </summary>
        private PreBurstItem GetInterpolatedItem(int durationInMins, int columnIndex)
        {
            var result = new PreBurstItem();
            var count = _durationInMinsToRowIndexes.Keys.Count;
            var ds = _durationInMinsToRowIndexes.Keys.ToArray();

            for (var i = 0; i < count; i++)
            {
                var da = ds[i];
                var db = ds[i + 1];

                if (durationInMins > da && durationInMins < db)
                {
                    var rowIndexBefore = _durationInMinsToRowIndexes[da];
                    var rowIndexAfter = _durationInMinsToRowIndexes[db];

                    var itemBefore = GetItem(rowIndexBefore, columnIndex);
                    var itemAfter = GetItem(rowIndexAfter, columnIndex);

                    var fraction = (durationInMins - da) / (double)(db - da);

                    result.Depth = itemBefore.Depth + fraction * (itemAfter.Depth - itemBefore.Depth);
                    result.Ratio = itemBefore.Ratio + fraction * (itemAfter.Ratio - itemBefore.Ratio);
                    break;
                }
            }

            return result;
        }

        private float lerp(float a, float b, float f)
        {
            return a + f * (b - a);
        }

        private int GetFirstDuration()
        {
            return _durationInMinsToRowIndexes.Keys.First();
        }

        private int GetLastDuration()
        {
            return _durationInMinsToRowIndexes.Keys.Last();
        }

        /// <summary>
        /// Scales the first row linearly from zero. With a first row at 60 minutes holding depth 10
        /// and ratio 0.2, a 30-minute request gets depth 5 and ratio 0.1.
        /// </summary>
        private PreBurstItem GetPreBurstForLessThanMinDuation(int durationInMins, int columnIndex)
        {
            var firstDuration = GetFirstDuration();
            var firstRowIndex = _durationInMinsToRowIndexes[firstDuration];
            var row = GetItem(firstRowIndex, columnIndex);

            return new PreBurstItem
            {
                Depth = row.Depth * (durationInMins / (double)firstDuration),
                Ratio = row.Ratio * (durationInMins / (double)firstDuration)
            };
        }

        /// <summary>
        /// Beyond the last duration, the last row is returned unchanged.
        /// </summary>
        private PreBurstItem GetPreBurstForLastDuration(int columnIndex)
        {
            var lastDuration = GetLastDuration();
            var lastRowIndex = _durationInMinsToRowIndexes[lastDuration];
            return GetItem(lastRowIndex, columnIndex);
        }

        private PreBurstItem GetItem(int rowIndex, int columnIndex)
        {
            return _tableData[rowIndex][columnIndex];
        }

        /// <summary>
        /// An unknown key takes the smallest column key at or above it, so with keys 1, 2, 5 and
        /// 10, a request for 3 gets the column for 5. A key above every column takes the largest,
        /// 10.
        /// </summary>
        private int GetColumnIndex(int aepInt)
        {
            if (_aepNameToColumnIndexes.ContainsKey(aepInt))
            {
                return _aepNameToColumnIndexes[aepInt];
            }

            var lastAepKey = 0;

            foreach (var aepKeyPair in _aepKeys)
            {
                lastAepKey = aepKeyPair.Value;

                if (aepInt <= lastAepKey) break;
            }

            return _aepNameToColumnIndexes[lastAepKey];
        }
    }
}
