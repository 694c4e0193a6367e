/*
 * Reads a statistics CSV into a ChartDetails. The first header row gives the Y-axis label. The
 * second header row gives storm names from its third cell onward. Each later row gives an ensemble
 * name, an AEP and one value per storm column. Load creates the shared _data field and the parse
 * helpers write into it, so they only work during a Load call. Every value widens a running
 * min/max range, which PadDataRange then pads.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Elvafen.BoxPlot.Lib.Model;

namespace Elvafen.BoxPlot.Lib.ARR
{
    public class CsvStatsLoader
    {
        /// <summary>
        /// The result being built; Load replaces it on each call.
        /// </summary>
        private ChartDetails _data;

        public ChartDetails Load(string csvFileName)
        {
            _data = new ChartDetails();

            // A missing file yields empty text, so the first ReadLine returns null, both header
            // parsers return early and the loop never runs.
            using (var reader = new StringReader(GetFileContents(csvFileName)))
            {
                // The header rows must be read first, because ParseLine looks up storm names that
                // ParseSecondHeaderRow collects.
                ParseFirstHeaderRow(reader.ReadLine());
                ParseSecondHeaderRow(reader.ReadLine());

                string line = reader.ReadLine();
                while (line != null)
                {
                    ParseLine(line);

                    line = reader.ReadLine();
                }
            }
            PadDataRange();
            return _data;
        }

        private void PadDataRange()
        {
            // Pads by 10% of the span, e.g. min 2 and max 12 give pad 1, so the range becomes 1 to
            // 13; the minimum is only lowered if the result stays above zero.
            var pad = (_data.RangeMax - _data.RangeMin) * 0.1;
            if (_data.RangeMin - pad > 0)
                _data.RangeMin = _data.RangeMin - pad;

            _data.RangeMax = _data.RangeMax + pad;
        }

        private string GetFileContents(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return "";
            }

            return File.ReadAllText(fileName, Encoding.Default);
        }

        private void ParseFirstHeaderRow(string line)
        {
            if (string.IsNullOrEmpty(line))
                return;

            var tokens = line.Split(',');

            // Only the first cell is used; the X label is fixed.
            _data.YAxisLabel = tokens[0];
            _data.XAxisLabel = "Ensemble";

        }

        private void ParseSecondHeaderRow(string line)
        {
            if (string.IsNullOrEmpty(line))
                return;

            var tokens = line.Split(',');

            // The first two cells are skipped so that storm index i - 2 lines up with the value
            // columns of the data rows.
            for (int i = 2; i < tokens.Length; i++)
            {
                _data.StormNames.Add(tokens[i]);
            }
        }

        private void ParseLine(string line)
        {
            if (string.IsNullOrEmpty(line))
                return;

            var tokens = line.Split(',');

            var ensembleName = tokens[0];
            var aep = tokens[1];

            // Contains keeps the list distinct in the order names are first seen.
            if (!_data.EnsembleNames.Contains(ensembleName))
                _data.EnsembleNames.Add(ensembleName);

            if (!_data.Aeps.Contains(aep))
                _data.Aeps.Add(aep);

            for (int i = 2; i < tokens.Length; i++)
            {
                double v;
                // Blank or unparsable cells become 0 and still count toward the range.
                if (!Double.TryParse(tokens[i], NumberStyles.Any, NumberFormatInfo.InvariantInfo, out v))
                    v = 0;

                // A data row with more value cells than the header has storm names throws
                // ArgumentOutOfRangeException here.
                var stormName = _data.StormNames[i - 2];

                ChartDataItem item = new ChartDataItem()
                {
                    EnsembleName = ensembleName,
                    StormName = stormName,
                    Value = v,
                    AEP = aep
                };

                _data.Items.Add(item);

                if (v < _data.RangeMin)
                    _data.RangeMin = v;

                if (v > _data.RangeMax)
                    _data.RangeMax = v;                
            }
        }
    }
}
