/*
 * Reads the lines of a NOAA Atlas 14 temporal CSV and fills a NOAAFileData with volume, version,
 * duration and the per-quartile rainfall values. ParseLines must run before GetParsedData, which
 * returns null until then. Each header field is taken from the first line its regex matches.
 * InitializeRainfalls then builds nine empty Rainfall records per quartile from those header
 * values, so header parsing has to come first. The rainfall section is grouped by quartile heading
 * lines up to the "all cases" line, and each group is read in one of two column layouts chosen by
 * volume number.
 */
using Lanbevel.NOAA14ReaderLib.DataModels;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lanbevel.NOAA14ReaderLib.Business.Converter
{
    public class NOAA14Parser
    {
        /// <summary>
        /// Lookbehind on "Volume " followed by one or two digits, so "NOAA Atlas 14 Volume 8
        /// Version 2.0" yields "8".
        /// </summary>
        Regex VolumeRegex = new Regex("(?<=Volume )\\d{1,2}");
        /// <summary>
        /// Captures digits, an optional dot and more digits after "Version ", so "Version 2.0"
        /// yields "2.0".
        /// </summary>
        Regex VersionRegex = new Regex(@"(?<=Version )\d*[.]?\d*");
        /// <summary>
        /// Case-sensitive lookahead on "-hour duration", so "24-hour duration" yields "24".
        /// </summary>
        Regex DurationRegex = new Regex(@"\d{1,2}(?=-hour duration)");
        /// <summary>
        /// The unescaped dot matches any single character, so "First Quartile" and "first-quartile"
        /// both match; case is ignored.
        /// </summary>
        Regex Q1Regex = new Regex("first.quartile", RegexOptions.IgnoreCase);
        Regex Q2Regex = new Regex("second.quartile", RegexOptions.IgnoreCase);
        Regex Q3Regex = new Regex("third.quartile", RegexOptions.IgnoreCase);
        Regex Q4Regex = new Regex("fourth.quartile", RegexOptions.IgnoreCase);
        /// <summary>
        /// Marks the end of the quartile blocks; the pattern includes the trailing comma, so the
        /// phrase must be followed by a cell separator.
        /// </summary>
        Regex AllCasesRegex = new Regex("all.cases,", RegexOptions.IgnoreCase);

        /// <summary>
        /// Null until ParseLines creates it; each ParseLines call replaces it with a fresh
        /// instance.
        /// </summary>
        NOAAFileData _data;
        /// <summary>
        /// Enumerated four times (three header scans and the rainfall scan), so it must be
        /// re-enumerable; the converter passes an array from File.ReadAllLines.
        /// </summary>
        IEnumerable<string> _noaa14Lines;

        public NOAA14Parser(IEnumerable<string> noaa14Lines)
        {
            _noaa14Lines = noaa14Lines;
        }

        public NOAAFileData GetParsedData()
        {
            return _data;
        }

        public void ParseLines()
        {
            _data = new NOAAFileData();
            GetFileInfo();
            // Record names and descriptions embed Volume and Duration, so this call must follow
            // GetFileInfo.
            _data.InitializeRainfalls();
            GetRainfalls();
        }

        private void GetFileInfo()
        {
            ParseVolume();
            ParseVersion();
            ParseDuration();
        }

        /// <summary>
        /// Stops at the first matching line; if no line matches, Volume keeps its default of 0.
        /// </summary>
        private void ParseVolume()
        {
            foreach (string line in _noaa14Lines)
            {
                if (VolumeRegex.IsMatch(line))
                {
                    _data.Volume = int.Parse(VolumeRegex.Match(line).Value);
                    return;
                }
            }
        }

        /// <summary>
        /// If no line matches, Version keeps its default of 1.0.
        /// </summary>
        private void ParseVersion()
        {
            foreach (string line in _noaa14Lines)
            {
                if (VersionRegex.IsMatch(line))
                {
                    _data.Version = double.Parse(VersionRegex.Match(line).Value);
                    return;
                }
            }
        }

        /// <summary>
        /// If no line matches, Duration stays 0 and the record names built later read "0Hr".
        /// </summary>
        private void ParseDuration()
        {
            foreach (string line in _noaa14Lines)
            {
                if (DurationRegex.IsMatch(line))
                {
                    _data.Duration = int.Parse(DurationRegex.Match(line).Value);
                    return;
                }
            }
        }

        /// <summary>
        /// Works line by line through a small state machine. Lines before the first quartile
        /// heading are dropped, heading lines themselves are not stored, and each later line goes
        /// to the current quartile's list until the first "all cases" line ends the scan. Quartile
        /// headings are tested before the end marker, so a line matching both counts as a heading.
        /// A second heading for the same quartile makes Dictionary.Add throw ArgumentException.
        /// Quartiles whose heading never appears get no entry, and their records stay empty.
        /// </summary>
        private void GetRainfalls()
        {
            Quartile currentQuartile = Quartile.NoQuartile;
            Dictionary<Quartile, List<string>> rainfallDictionary = new Dictionary<Quartile, List<string>>();

            foreach (string line in _noaa14Lines)
            {
                if (Q1Regex.IsMatch(line))
                {
                    rainfallDictionary.Add(Quartile.Q1, new List<string>());
                    currentQuartile = Quartile.Q1;
                    continue;
                }
                if (Q2Regex.IsMatch(line))
                {
                    rainfallDictionary.Add(Quartile.Q2, new List<string>());
                    currentQuartile = Quartile.Q2;
                    continue;
                }
                if (Q3Regex.IsMatch(line))
                {
                    rainfallDictionary.Add(Quartile.Q3, new List<string>());
                    currentQuartile = Quartile.Q3;
                    continue;
                }
                if (Q4Regex.IsMatch(line))
                {
                    rainfallDictionary.Add(Quartile.Q4, new List<string>());
                    currentQuartile = Quartile.Q4;
                    continue;
                }
                if (AllCasesRegex.IsMatch(line))
                {
                    break;
                }

                if (currentQuartile != Quartile.NoQuartile)
                {
                    rainfallDictionary[currentQuartile].Add(line);
                }
            }
            ParseRainfalls(rainfallDictionary);
        }

        /// <summary>
        /// Volumes 1 to 3 lay out one storm per row; later volumes lay out one time step per row.
        /// </summary>
        private void ParseRainfalls(Dictionary<Quartile, List<string>> rainfallDictionary)
        {
            // Volumes 1 to 3 use a different format than later volumes.
            if (_data.Volume <= 3)
            {
                ParseRainfallV1(rainfallDictionary);
            }
            else
            {
                ParseRainfallV2(rainfallDictionary);
            }
        }

        /// <summary>
        /// Only rows whose first cell contains "%" are read. The first character of that cell picks
        /// the storm, and each later numeric cell is divided by 100 and appended in column order.
        /// For example, "30%,0,1.5,3" selects storm 3 (the 30 percent record) and appends 0, 0.015
        /// and 0.03. Cells that do not parse as numbers are skipped.
        /// </summary>
        private void ParseRainfallV1(Dictionary<Quartile, List<string>> rainfallDictionary)
        {
            foreach (var rainfallDict in rainfallDictionary)
            {
                var quartile = rainfallDict.Key;
                foreach (string line in rainfallDict.Value)
                {
                    var precipLevels = line.Split(',');
                    if (precipLevels.Length > 1 && precipLevels[0].Contains("%"))
                    {
                        // Only the first character is used, so "90%" gives 9. That index must lie
                        // between 1 and 9 for ElementAt on the nine records.
                        var index = int.Parse(precipLevels[0].Substring(0, 1));
                        var rainfall = _data.Rainfalls[quartile].ElementAt(index - 1);
                        for (int precipLocation = 1; precipLocation < precipLevels.Length; precipLocation++)
                        {
                            if (double.TryParse(precipLevels[precipLocation], out double precip))
                            {
                                rainfall.RainfallInputs.Add(precip / 100);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Data rows begin after a row whose first cell contains "hours". Each later row with
        /// exactly ten cells adds one value to every one of the nine storms. Rows with any other
        /// cell count are ignored.
        /// </summary>
        private void ParseRainfallV2(Dictionary<Quartile, List<string>> rainfallDictionary)
        {
            foreach (var rainfallDict in rainfallDictionary)
            {
                // Reset for each quartile, so every quartile block needs its own "hours" header
                // row.
                bool inRainfallData = false;
                var quartile = rainfallDict.Key;
                foreach (string line in rainfallDict.Value)
                {
                    var precipLevels = line.Split(',');
                    if (precipLevels.Length > 1 && precipLevels[0].Contains("hours"))
                    {
                        inRainfallData = true;
                    }
                    else if (inRainfallData && precipLevels.Length == 10)
                    {
                        // Need to reverse the list since the XPX files have the percent labels opposite
                        // this CSV.
                        List<string> values = precipLevels.Reverse().ToList();
                        // For cells c0 to c9, the reversed list puts c9 at index 0, which goes to
                        // the 10 percent record, and c1 at index 8, which goes to the 90 percent
                        // record. Only indexes 0 to 8 are read, so c0 is never used.
                        var rainfalls = _data.Rainfalls[quartile];
                        for (int rainfallLocation = 0; rainfallLocation < rainfalls.Count; rainfallLocation++)
                        {
                            var rainfall = rainfalls[rainfallLocation];

                            if (double.TryParse(values[rainfallLocation], out double precip))
                            {
                                rainfall.RainfallInputs.Add(precip / 100);
                            }
                        }
                    }
                }
            }
        }
    }
}
