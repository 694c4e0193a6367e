/*
 * Turns a design rainfall CSV export into a DesignRainfall using a two-state reader. In header
 * state, lines starting with known tokens set the issue date, the requested coordinate or the
 * value type, and a "Duration,Duration" line defines the AEP columns and switches to table state.
 * In table state each row adds one entry per numeric AEP cell, converting intensities to depths. A
 * row without an integer duration switches back to header state, so every table in one file lands
 * in the same result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Parser
{
    public class DesignRainfallParser
    {
        private enum RainfallValueType { Depth, Intensity }
        private enum ReadState { ReadingHeaders, ReadingAepTable }

        /// <summary>
        /// Not reset between Parse calls; it defaults to Depth until a title line sets it and then
        /// keeps the last title seen.
        /// </summary>
        private RainfallValueType _ifdValueType;
        private DesignRainfall _current ;
        private ReadState _currentState;
        /// <summary>
        /// Maps a table column index to its AEP percentage. It is rebuilt per Parse and overwritten
        /// by each table header.
        /// </summary>
        private Dictionary<int, double> _aepColumnToPercentage;

        public DesignRainfall Parse(string designRainfallFileContents)
        {
            _current = new DesignRainfall();

            // Null or empty contents return an empty DesignRainfall instead of throwing.
            if (!string.IsNullOrEmpty(designRainfallFileContents))
                ParseContents(designRainfallFileContents);

            return _current;
        }

        private void ParseContents(string designRainfallFileContents)
        {
            _currentState = ReadState.ReadingHeaders;
            _aepColumnToPercentage = new Dictionary<int, double>();

            using (var reader = new StringReader(designRainfallFileContents))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    ParseLine(line);
            }
        }

        private void ParseLine(string line)
        {
            if (_currentState == ReadState.ReadingHeaders)
            {
                ParseHeader(line);
                return;
            }

            if (_currentState == ReadState.ReadingAepTable)
                ParseAepRow(line);
        }

        private void ParseAepRow(string line)
        {
            var columnValues = line.Split(Separators.Comma);
            // Column 1 holds the duration in minutes. A short row or a non-integer there ends the
            // table, and the line itself is discarded.
            if (columnValues.Length < 2 || !int.TryParse(columnValues[1], out int duration))
            {
                _currentState = ReadState.ReadingHeaders;
                return;
            }

            // Each row must carry a cell for every AEP column after the two duration cells.
            if (columnValues.Length < _current.Table.AepCount + 2)
                throw new ArgumentException("Data row does not have enough columns");

            string durationName = columnValues[0];
            for (int i = 2; i < columnValues.Length; i++)
            {
                // Blank or non-numeric cells are skipped, leaving that AEP without an entry for
                // this duration.
                if (double.TryParse(columnValues[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double columnValue))
                {
                    double depth = 1;
                    // Intensity is per hour, so it is scaled by the duration in hours: 30 at 120
                    // minutes gives 30 × 2 = 60.
                    if (_ifdValueType == RainfallValueType.Depth)
                        depth = columnValue;
                    else
                        depth = columnValue * (duration / 60.0);

                    // Throws if the row has more cells than the latest header defined.
                    Aep aep = GetAepForColumn(i);
                    _current.Table.AddEntry(duration, durationName, aep.AsPercentage, depth);
                }
            }
        }

        private void ParseHeader(string line)
        {
            // The checks run in this order, so a line matching a StartsWith token is never tested
            // for the depth or intensity titles.
            if (line.StartsWith(Tokens.Issued))
            {
                ParseDateIssued(line);
                return;
            }

            if (line.StartsWith(Tokens.RequestedCoordinate))
            {
                ParseRequestedCoordinate(line);
                return;
            }

            if (line.StartsWith(Tokens.TableHeader))
            {
                ParseTableHeader(line);
                return;
            }

            if (line.Contains(Tokens.DepthTitle))
            {
                _ifdValueType = RainfallValueType.Depth;
                return;
            }

            if (line.Contains(Tokens.IntensityTitle))
                _ifdValueType = RainfallValueType.Intensity;
        }
        
        private void ParseDateIssued(string line)
        {
            int valueIndex = line.IndexOf(",");
            // The date is whatever follows the first comma. If it fails to parse, DateIssued is
            // left unchanged.
            if (DateTime.TryParse(line.Substring(valueIndex + 1), out DateTime dateIssued))
                _current.DateIssued = dateIssued;
        }

        private void ParseRequestedCoordinate(string line)
        {
            var columns = line.Split(Separators.Comma);

            // find the values for 'Latitude'/'Longitude'
            int latitudeIndexPlusOne = -1;
            int longitudeIndexPlusOne = -1;
            // Each value sits in the cell after its label, so "Requested
            // coordinate:,Latitude,-30.5,Longitude,140.25" gives indexes 2 and 4. If a label
            // repeats, the last one wins.
            for (int i = 0; i < columns.Length; i++)
            {
                if (columns[i] == "Latitude")
                    latitudeIndexPlusOne = i + 1;
                
                if (columns[i] == "Longitude")
                    longitudeIndexPlusOne = i + 1;
            }

            // We are going to be lazy and assume they appear in the expected orders

            if (double.TryParse(columns[latitudeIndexPlusOne], out double latitude))
                _current.RequestedLatitude = latitude;

            if (double.TryParse(columns[longitudeIndexPlusOne], out double longitude))
                _current.RequestedLongitude = longitude;
        }

        private void ParseTableHeader(string line)
        {
            string[] columns = line.Split(Separators.Comma);
            // The first two cells are duration labels, so at least one AEP column is required.
            if (columns.Length < 3)
                throw new ArgumentException("Header does not have enough columns");

            for (int i = 2; i < columns.Length; i++)
            {
                var aep = AepHelper.TitleToAep(columns[i]);
                _current.Table.AddAepColumn(aep);
                // This records the percentage against the column index so that GetAepForColumn can
                // resolve data cells later.
                _aepColumnToPercentage[i] = aep.AsPercentage;
            }

            _currentState = ReadState.ReadingAepTable;
        }

        /// <summary>
        /// Resolves a data column through the map from the most recent table header, then asks the
        /// table for the Aep with that percentage.
        /// </summary>
        public Aep GetAepForColumn(int columnIndex)
        {
            double aepPercentage = _aepColumnToPercentage[columnIndex];
            return _current.Table.GetAep(aepPercentage);
        }

        private static class Tokens
        {
            public const string Issued = "Issued:";
            public const string RequestedCoordinate = "Requested coordinate:";
            public const string TableHeader = "Duration,Duration";
            public const string DepthTitle = "Design Rainfall Depth";
            public const string IntensityTitle = "Design Rainfall Intensity";
        }
    }
}
