/*
 * Turns one already split line of a global model section into a model object: pollutants, time
 * series, rain gauges, aquifers, land uses, buildup and washoff rules, patterns, evaporation,
 * curves and transect records. Columns are read by fixed position. Required columns are indexed
 * directly, and optional ones go through LineParserHelper.GetField with a default. Patterns span
 * several lines, so ParsePatternFirstLine must be called once, and then ParsePatternFactorsLine is
 * called with the returned object for each later line.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser.SectionParsers
{
    public static class GlobalParsers
    {
        /// <summary>
        /// Name and units are indexed directly and must exist. The flag column has "NO" as its
        /// default, which gives false, and the co-pollutant has "*" as its default.
        /// </summary>
        public static Pollutant ParsePollutant(List<string> fields)
        {
            return new Pollutant
            {
                Name = fields[0],
                Units = fields[1],
                Crain = LineParserHelper.GetField(fields, 2, 0.0),
                Cgw = LineParserHelper.GetField(fields, 3, 0.0),
                Cii = LineParserHelper.GetField(fields, 4, 0.0),
                Kdecay = LineParserHelper.GetField(fields, 5, 0.0),
                Sflag = OptionsStringConverter.IsYes(LineParserHelper.GetField(fields, 6, "NO")),
                CoPoll = LineParserHelper.GetField(fields, 7, "*"),
                CoFract = LineParserHelper.GetField(fields, 8, 0.0),
                Cdwf = LineParserHelper.GetField(fields, 9, 0.0),
                Cinit = LineParserHelper.GetField(fields, 10, 0.0)
            };
        }

        /// <summary>
        /// The field count picks the layout: an odd count means name then time/value pairs, and an
        /// even count means name, a date, then pairs. For example, name, t1, v1, t2, v2 starts the
        /// pairs at index 1, while name, d, t1, v1 sets Date to d and reads one pair from index 2.
        /// </summary>
        public static TimeseriesItem ParsesTimeseries(List<string> fields)
        {
            var res = new TimeseriesItem();
            res.Name = fields[0];
            var index = 2;
            if (fields.Count % 2 == 1)
            {
                index = 1;
            }
            else
            {
                res.Date = fields[1];
            }

            // Stopping at Count - 1 keeps i + 1 in range; the time sits at i and its value at i +
            // 1.
            for (var i = index; i < fields.Count - 1; i += 2)
            {
                var value = LineParserHelper.GetField(fields, i+1, 0.0);
                var time = Converters.ToTime(fields[i]);
                res.TimeValues.Add(new TimeValuePair(time, value));
            }

            return res;
        }

        /// <summary>
        /// Columns 0, 1, 2 and 4 are indexed directly. The format in column 4 decides which tail is
        /// read, and any other format leaves Tseries, Fname, Sta and Units unset.
        /// </summary>
        public static Raingage ParseRaingage(List<string> fields)
        {
            var res = new Raingage();
            res.Name = fields[0];
            res.Form = Converters.ToRaingageForm(fields[1]);
            res.Intvl = Converters.ToTime(fields[2]);
            res.Scf = LineParserHelper.GetField(fields, 3, 0.0);
            res.Format = Converters.ToRaingageDataFormat(fields[4]);

            if (res.Format == RaingageDataFormat.Timeseries)
            {
                res.Tseries = fields[5];
            }
            else if (res.Format == RaingageDataFormat.File)
            {
                res.Fname = fields[5];
                res.Sta = fields[6];
                res.Units = fields[7];
            }

            return res;
        }

        public static Aquifer ParseAquifer(List<string> fields)
        {
            return new Aquifer
            {
                Name = fields[0],
                Por = LineParserHelper.GetField(fields, 1, 0.0),
                WP = LineParserHelper.GetField(fields, 2, 0.0),
                FC = LineParserHelper.GetField(fields, 3, 0.0),
                Ks = LineParserHelper.GetField(fields, 4, 0.0),
                Kslp = LineParserHelper.GetField(fields, 5, 0.0),
                Tslp = LineParserHelper.GetField(fields, 6, 0.0),
                ETu = LineParserHelper.GetField(fields, 7, 0.0),
                ETs = LineParserHelper.GetField(fields, 8, 0.0),
                Seep = LineParserHelper.GetField(fields, 9, 0.0),
                Ebot = LineParserHelper.GetField(fields, 10, 0.0),
                Egw = LineParserHelper.GetField(fields, 11, 0.0),
                Umc = LineParserHelper.GetField(fields, 12, 0.0),
                Epat = LineParserHelper.GetField(fields, 13, ""),
            };
        }

        public static Landuse ParseLanduse(List<string> fields)
        {
            return new Landuse
            {
                Name = fields[0],
                SweepInterval = LineParserHelper.GetField(fields, 1, 0.0),
                Availability = LineParserHelper.GetField(fields, 2, 0.0),
                LastSweep = LineParserHelper.GetField(fields, 3, 0.0)
            };
        }

        /// <summary>
        /// Columns 0 to 2 and 6 are indexed directly, so a line needs seven fields even though C1
        /// to C3 have defaults.
        /// </summary>
        public static Buildup ParseBuildup(List<string> fields)
        {
            return new Buildup
            {
                Landuse = fields[0],
                Pollutant = fields[1],
                FuncType = Converters.ToBuilupFunctionType(fields[2]),
                C1 = LineParserHelper.GetField(fields, 3, 0.0),
                C2 = LineParserHelper.GetField(fields, 4, 0.0),
                C3 = LineParserHelper.GetField(fields, 5, 0.0),
                PerUnit = Converters.ToBuildupPerUnit(fields[6]),
            };
        }
        public static Washoff ParseWashoff(List<string> fields)
        {
            return new Washoff
            {
                Landuse = fields[0],
                Pollutant = fields[1],
                FuncType = Converters.ToWashoffFunctionType(fields[2]),
                C1 = LineParserHelper.GetField(fields, 3, 0.0),
                C2 = LineParserHelper.GetField(fields, 4, 0.0),
                SweepRmvl = LineParserHelper.GetField(fields, 5, 0.0),
                BmpRmvl = LineParserHelper.GetField(fields, 6, 0.0)
            };
        }

        /// <summary>
        /// Factors from column 2 onward are appended to the new pattern's list.
        /// </summary>
        public static Pattern ParsePatternFirstLine(List<string> fields)
        {
            var res = new Pattern();
            res.Name = fields[0];
            res.Format = Converters.ToPatternFormat(fields[1]);
            ParsePatternFactors(fields, 2, res.Factors);
            return res;
        }
        /// <summary>
        /// A line whose column 0 differs from the pattern name is dropped, so its factors never
        /// join the wrong pattern. Otherwise, factors from column 1 on are appended after the ones
        /// already held.
        /// </summary>
        public static void ParsePatternFactorsLine(List<string> fields, Pattern pattern)
        {
            if (pattern.Name != fields[0])//should not happen but bad file format could damage data
                return;
            ParsePatternFactors(fields, 1, pattern.Factors);
        }
        private static void ParsePatternFactors(List<string> fields, int startIndex, List<double> factors)
        {
            for (int i = startIndex; i < fields.Count; i++)
            {
                var val = LineParserHelper.GetField(fields, i, 0.0);
                factors.Add(val);
            }
        }

        /// <summary>
        /// Only the field that matches the type is filled: Constant reads one value, Timeseries
        /// reads a name, and Monthly reads columns 1 to 12 into slots 0 to 11. Any other type sets
        /// nothing beyond EvaporationType.
        /// </summary>
        public static Evaporation ParseEvaporation(List<string> fields)
        {
            var res = new Evaporation();
            res.EvaporationType = Converters.ToEvaporationType(fields[0]);
            if (res.EvaporationType == EvaporationType.Constant)
            {
                res.ConstantEvaporation = LineParserHelper.GetField(fields, 1, 0.0);
            }
            else if (res.EvaporationType == EvaporationType.Timeseries)
            {
                res.TimeseriesName = fields[1];
            }
            else if (res.EvaporationType == EvaporationType.Monthly)
            {
                res.EvaporationByMonth = new ValueByMonth();
                for (int i = 0; i < 12; i++)
                {
                    res.EvaporationByMonth.Values[i] = LineParserHelper.GetField(fields, i + 1, 0.0);
                }
            }
            return res;
        }

        /// <summary>
        /// A curve's first line has a type keyword in column 1 and later lines do not. If column 1
        /// parses as a number, CurveType becomes Invalid and the pairs start there. For example,
        /// name, 0, 1.2, 5, 3.4 gives the points (0, 1.2) and (5, 3.4).
        /// </summary>
        public static Curve ParseCurve(List<string> fields)
        {
            var res = new Curve();
            res.Name = fields[0];
            var index = 2;

            if (IsNumeric(fields[1]))
            {
                index = 1;
                res.CurveType = CurveType.Invalid;
            }
            else
            {
                res.CurveType = Converters.ToCurveType(fields[1]);
            }

            // Pairs are x then y, and an unpaired last field is ignored.
            for (var i = index; i < fields.Count - 1; i += 2)
            {
                var x = LineParserHelper.GetField(fields, i, 0.0);
                var y = LineParserHelper.GetField(fields, i + 1, 0.0);

                res.XVals.Add(x);
                res.YVals.Add(y);
            }

            return res;
        }
        /// <summary>
        /// NumberStyles.Any with invariant formatting accepts signs, exponents, thousands
        /// separators and currency symbols, with a period as the decimal point.
        /// </summary>
        private static bool IsNumeric(string value)
        {
            double number;
            return double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out number);
        }

        /// <summary>
        /// Column 0 is not read; the roughness values come from columns 1 to 3.
        /// </summary>
        public static TransectNC ParseTransectNC(List<string> fields)
        {
            return new TransectNC
            {
                Nleft = LineParserHelper.GetField(fields, 1, 0.0),
                Nright = LineParserHelper.GetField(fields, 2, 0.0),
                Nchanl = LineParserHelper.GetField(fields, 3, 0.0)
            };
        }
        /// <summary>
        /// Columns 0 and 5 to 7 are not read, so the three factors come from columns 8 to 10.
        /// </summary>
        public static TransectX1 ParseTransectX1(List<string> fields)
        {
            return new TransectX1
            {
                Name = fields[1],
                Nsta = LineParserHelper.GetField(fields, 2, 0),
                Xleft = LineParserHelper.GetField(fields, 3, 0.0),
                Xright = LineParserHelper.GetField(fields, 4, 0.0),
                Lfactor = LineParserHelper.GetField(fields, 8, 0.0),
                Wfactor = LineParserHelper.GetField(fields, 9, 0.0),
                Eoffset = LineParserHelper.GetField(fields, 10, 0.0)
            };
        }
        /// <summary>
        /// One entry is made for each elevation/station pair from column 1 on. Five fields give two
        /// entries, and a lone last field is dropped.
        /// </summary>
        public static List<TransectGREntry> ParseTransectGR(List<string> fields)
        {
            var res = new List<TransectGREntry>();
            for(int i=1; i< fields.Count-1; i+=2)
            {
                TransectGREntry obj = new TransectGREntry();
                obj.Elev = LineParserHelper.GetField(fields, i, 0.0);
                obj.Station = LineParserHelper.GetField(fields, i + 1, 0.0);
                res.Add(obj);
            }
            return res;
        }
    }
}
