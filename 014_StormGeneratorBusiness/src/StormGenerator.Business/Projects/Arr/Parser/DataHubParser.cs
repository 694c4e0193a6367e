/*
 * Reads the text of a data hub file line by line into an ArrData with a small state machine:
 * bracketed tags such as [INPUTDATA] or [LOSSES] switch the state, that state's handler reads
 * Key,Value lines or table rows, and a closing tag returns it to Unscoped. It fills in
 * coordinates, temporal pattern metadata and rows, long-duration coefficients, storm losses, the
 * pre-burst median table and the areal pattern region. The parser's fields hold the state of one
 * Parse call and are reset by the next, so concurrent Parse calls on one instance would
 * interleave.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Parser
{
    public class DataHubParser
    {
        /// <summary>
        /// Unscoped means between sections, where only opening tags are recognised;
        /// TemporalPatternsHeader and PreBurstMedian each cover only the first line after their
        /// tag.
        /// </summary>
        private enum ReadState
        {
            Unscoped,
            InputData,
            TemporalPatterns,
            TemporalPatternsHeader,
            TemporalPatternsData,
            ArfParameters,
            StormLosses,
            PreBurstMedian,
            PreBurstMedianData,
            ArealTemporalPatterns
        }

        private ReadState _readState;
        private ArrData _arrData;
        private TemporalPatternParser _temporalPatternParser;

        /// <summary>
        /// Storm loss being built inside a [LOSSES] section; the two flags record which of its
        /// values have been read, and it is published only when both are set.
        /// </summary>
        private StormLoss _currentStormLoss;
        private bool _currentStormInitialLossLoaded;
        private bool _currentStormContLossLoaded;

        /// <summary>
        /// Starts a fresh ArrData and Unscoped state on every call, so results never mix between
        /// files; for null or empty text the empty ArrData is returned unread. A new
        /// TemporalPatternParser per parse makes its per-group numbering start at 1 again.
        /// </summary>
        public ArrData Parse(string arrDataHubFileContents)
        {
            _arrData = new ArrData();

            _readState = ReadState.Unscoped;
            if (!string.IsNullOrEmpty(arrDataHubFileContents))
            {
                _temporalPatternParser = new TemporalPatternParser();

                using (StringReader reader = new StringReader(arrDataHubFileContents))
                {
                    ParseAllLines(reader);
                }
            }
            return _arrData;
        }

        private void ParseAllLines(StringReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                // Blank lines are skipped before dispatch, so they never end a section or count as
                // a table row.
                if (!string.IsNullOrEmpty(line))
                {
                    ParseLine(line);
                }
            }
        }

        private void ParseLine(string line)
        {
            // Each line is read under the state left by the previous line, and each handler
            // decides when to return to Unscoped.
            switch (_readState)
            {
                case ReadState.Unscoped:
                    ParseUnscopedLine(line);
                    break;
                case ReadState.InputData:
                    ParseInputLine(line);
                    break;
                case ReadState.TemporalPatterns:
                    ParseTemporalPatternLine(line);
                    break;
                case ReadState.TemporalPatternsHeader:
                    ParseTemporalPatternsHeader(line);
                    break;
                case ReadState.TemporalPatternsData:
                    ParseTemporalPatternDataLine(line);
                    break;
                case ReadState.ArfParameters:
                    ParseArfParametersLine(line);
                    break;
                case ReadState.StormLosses:
                    ParseStormLossesLine(line);
                    break;
                case ReadState.PreBurstMedian:
                    ParsePreBurstMedianHeader(line);
                    break;
                case ReadState.PreBurstMedianData:
                    ParsePreBurstMedianData(line);
                    break;
                case ReadState.ArealTemporalPatterns:
                    ParseArealTemporalPatternLine(line);
                    break;
            }
        }

        private void ParseTemporalPatternsHeader(string line)
        {
            // The state moves to data first; the line is then dropped only if it is the column
            // header, otherwise it is already a pattern row and is parsed.
            _readState = ReadState.TemporalPatternsData;
            if (!line.StartsWith("EventID, Duration, TimeStep,"))
            {
                ParseTemporalPatternDataLine(line);
            }
        }

        private void ParseUnscopedLine(string line)
        {
            // Lines outside a section that match none of these tags are ignored.
            if (line.StartsWith("[INPUTDATA]"))
            {
                _readState = ReadState.InputData;
            }
            else if (line.StartsWith("[TP]"))
            {
                _readState = ReadState.TemporalPatterns;
            }
            else if (line.StartsWith("[STARTPATTERNS]"))
            {
                _readState = ReadState.TemporalPatternsHeader;
            }
            else if (line.StartsWith("[LONGARF]"))
            {
                _readState = ReadState.ArfParameters;
            }
            else if (line.StartsWith("[LOSSES]"))
            {
                _readState = ReadState.StormLosses;
                // Each [LOSSES] section starts a new loss object and clears both flags, so values
                // from an earlier section cannot complete it.
                _currentStormLoss = new StormLoss();
                _currentStormInitialLossLoaded = false;
                _currentStormContLossLoaded = false;
            }
            else if (line.StartsWith("[PREBURST]"))
            {
                _readState = ReadState.PreBurstMedian;
            }
            else if (line.StartsWith("[ATP]"))
            {
                _readState = ReadState.ArealTemporalPatterns;
            }
        }

        private void ParseInputLine(string line)
        {
            // Latitude and Longitude take the value after the first comma; other lines in this
            // section are ignored.
            if (line.StartsWith("[END_INPUTDATA]"))
            {
                _readState = ReadState.Unscoped;
            }
            else if (line.StartsWith("Latitude"))
            {
                ParseLatitude(line);
            }
            else if (line.StartsWith("Longitude"))
            {
                ParseLongitude(line);
            }
        }

        private void ParseLongitude(string line)
        {
            _arrData.Longitude = LineHelper.LineToDouble(line);
        }

        private void ParseLatitude(string line)
        {
            _arrData.Latitude = LineHelper.LineToDouble(line);
        }

        private void ParseTemporalPatternLine(string line)
        {
            if (line.StartsWith("[END_TP]"))
            {
                _readState = ReadState.Unscoped;
            }
            else if (line.StartsWith("Time Accessed"))
            {
                ParseTimeAccessed(line);
            }
            else if (line.StartsWith("Version"))
            {
                ParseVersion(line);
            }
            else if (line.StartsWith("code"))
            {
                ParseTemporalPatternRegionCode(line);
            }
        }

        private void ParseTemporalPatternRegionCode(string line)
        {
            // The region is looked up in ArrData's own RainfallRegions by the text after the
            // comma, untrimmed.
            string code = LineHelper.LineToString(line);
            _arrData.TemporalPatternsRegion = _arrData.RainfallRegions.GetByCode(code);
        }

        private void ParseArealTemporalPatternLine(string line)
        {
            if (line.StartsWith("[END_ATP]"))
            {
                _readState = ReadState.Unscoped;
            }
            else if (line.StartsWith("code"))
            {
                ParseArealTemporalPatternRegionCode(line);
            }
        }

        private void ParseArealTemporalPatternRegionCode(string line)
        {
            string code = LineHelper.LineToString(line);
            _arrData.ArealTemporalPatternsRegion = _arrData.RainfallRegions.GetByCode(code);
        }

        private void ParseTemporalPatternDataLine(string line)
        {
            if (line.StartsWith("[ENDPATTERNS]"))
            {
                _readState = ReadState.Unscoped;
            }
            else
            {
                ParseTemporalPattern(line);
            }
        }

        private void ParseArfParametersLine(string line)
        {
            // This section has no end tag of its own; the [LONGARF_META] line closes it.
            if (line.StartsWith("[LONGARF_META]"))
            {
                _readState = ReadState.Unscoped;
            }
            else if (line.StartsWith("Zone"))
            {
                _arrData.ArfParameters.Zone = LineHelper.LineToString(line);
            }
            else
            {
                // Every other line in the section is treated as a name,value coefficient.
                ParseArfCoefficient(line);
            }
        }

        private void ParseArfCoefficient(string line)
        {
            // The first field is the coefficient name and the second its value; double.Parse
            // throws on a non-numeric value and a line without a comma throws
            // IndexOutOfRangeException, and either escapes from Parse.
            string[] items = line.Split(Separators.Comma);
            var value = double.Parse(items[1]);
            string type = items[0];

            _arrData.ArfParameters.Coefficients.Set(type, value);
        }

        private void ParseTemporalPattern(string line)
        {
            // ParseLine returns null for a row it cannot read, and that null is added to the list
            // as is.
            TemporalPattern pattern = _temporalPatternParser.ParseLine(line);
            _arrData.TemporalPatterns.Add(pattern);
        }

        private void ParseVersion(string line)
        {
            _arrData.TemporalPatternsVersion = LineHelper.LineToString(line);
        }

        private void ParseTimeAccessed(string line)
        {
            _arrData.TemporalPatternsDateTimeAccessed = LineHelper.LineToDateTime(line);
        }

        private void ParseStormLossesLine(string line)
        {
            // Either tag closes the section. StormLoss is set only when both values were read or
            // an arid line was seen; for example an initial loss line without a continuing loss
            // line leaves StormLoss null.
            if (line.StartsWith("[END_LOSSES]") || line.StartsWith("[LOSSES_META]"))
            {
                _arrData.StormLoss = _currentStormContLossLoaded && _currentStormInitialLossLoaded ? _currentStormLoss : null;

                _readState = ReadState.Unscoped;
                _currentStormContLossLoaded = false;
                _currentStormInitialLossLoaded = false;
                return;
            }
            else if (line.StartsWith("Storm Initial Losses (mm)"))
            {
                ParseStormInitialLosses(line);
            }
            else if (line.StartsWith("Storm Continuing Losses (mm/h)"))
            {
                ParseStormContinuingLosses(line);
            }
        }

        /// <summary>
        /// An arid marker on either loss line sets both values to zero and marks both as loaded, so
        /// the loss is published with IsArid set.
        /// </summary>
        private void HandleAridStormLosses()
        {
            _currentStormLoss.IsArid = true;
            _currentStormLoss.Initial = 0;
            _currentStormLoss.Continuing = 0;

            _currentStormContLossLoaded = true;
            _currentStormInitialLossLoaded = true;
        }

        private bool StormLossesAreArid(string line)
        {
            // Case-sensitive test on the end of the whole line.
            if (line.EndsWith("Arid")) return true;

            return false;
        }

        private void ParseStormContinuingLosses(string line)
        {
            if (StormLossesAreArid(line))
            {
                HandleAridStormLosses();
                return;
            }
            // Only a numeric value marks continuing loss as loaded; LineToDouble throws
            // ArgumentException when the value does not parse.
            _currentStormLoss.Continuing = LineHelper.LineToDouble(line);
            _currentStormContLossLoaded = true;
        }

        private void ParseStormInitialLosses(string line)
        {
            if (StormLossesAreArid(line))
            {
                HandleAridStormLosses();
                return;
            }
            _currentStormLoss.Initial = LineHelper.LineToDouble(line);
            _currentStormInitialLossLoaded = true;
        }

        private void ParsePreBurstMedianHeader(string line)
        {
            // If [PREBURST_META] follows the tag directly, the section ends with no AEP columns
            // set.
            if (line.StartsWith("[PREBURST_META]"))
            {
                _readState = ReadState.Unscoped;
            }
            else
            {
                // The first line after [PREBURST] is the header: its cells after the first become
                // the AEP columns, and later lines are read as data rows.
                string[] aepItems = PreBurstHelper.ParseAepTitles(line);
                _arrData.PreBurstTable.InitAepColumns(aepItems);
                _readState = ReadState.PreBurstMedianData;
            }
        }

        private void ParsePreBurstMedianData(string line)
        {
            if (line.StartsWith("[PREBURST_META]"))
            {
                _readState = ReadState.Unscoped;
            }
            else
            {
                // Each row gives its duration from the first cell and one item per AEP cell;
                // IncludesPreBurstData becomes true once any row is added.
                List<PreBurstItem> items = PreBurstHelper.ParsePreBurstItems(line, out int duration);
                _arrData.PreBurstTable.AddRow(duration, items.ToArray());
                _arrData.IncludesPreBurstData = true;
            }
        }
    }
}
