/*
 * Maps raw text tokens from an EPA SWMM input file to typed values: enum members, Time and Date
 * objects. Nearly every enum converter is a one-line call into the generic ToEnum with its own
 * fallback member, so a token that does not match still yields a value and parsing does not stop.
 * ToInpSection strips the square brackets from section headers first. ToTime and ToDate split on
 * separators and can throw on non-numeric pieces. OptionsWriter calls ToTime with isHours false to
 * turn step strings into seconds.
 */
using System;
using System.Globalization;
using System.Linq;

using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser
{
    public static class Converters
    {
        #region public
        /// <summary>
        /// Takes a pipe string and converts it to a pipe shape.
        /// </summary>
        public static PipeShape ToPipeShape(string value)
        {
            return ToEnum(value, PipeShape.CIRCULAR);
        }

        public static OutfallType ToOutfallType(this string value)
        {
            return ToEnum(value, OutfallType.FREE);
        }

        public static InpSection ToInpSection(string inpSection)
        {
            if (string.IsNullOrEmpty(inpSection))
            {
                return InpSection.NotSupported;
            }

            // Every '[' and ']' is removed, wherever it appears, before matching, so the header
            // "[TITLE]" is matched as "TITLE"; a header with no matching member also falls back to
            // NotSupported.
            return ToEnum(inpSection.Replace("[", "").Replace("]", ""), InpSection.NotSupported);
        }

        public static SubareaRouteTo ToSubareaRouteTo(this string value)
        {
            return ToEnum(value, SubareaRouteTo.Outlet);
        }

        public static RaingageForm ToRaingageForm(string value)
        {
            return ToEnum(value, RaingageForm.Intensity);
        }

        public static RaingageDataFormat ToRaingageDataFormat(string value)
        {
            return ToEnum(value, RaingageDataFormat.Timeseries);
        }

        public static SnowPackType ToSnowPackType(this string value)
        {
            return ToEnum(value, SnowPackType.Invalid);
        }

        /// <summary>
        /// Calls the two-argument overload with isHours set to true, so a bare decimal such as
        /// "1.5" is passed to Time as a value in hours.
        /// </summary>
        public static Time ToTime(string value)
        {
            return ToTime(value, true);
        }
        
        /// <summary>
        /// Text containing a '.' is read as a single decimal number, and isHours is passed along to
        /// tell Time its unit; any other text is read as H[:M[:S]]. isHours plays no part in the
        /// colon branch, so "2" always means 2 hours, even when isHours is false.
        /// </summary>
        public static Time ToTime(string value, bool isHours)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new Time();
            }

            if (value.Contains("."))
            {
                // decimal value
                double time;
                // Invariant culture makes '.' the decimal point on any machine locale, and
                // AllowThousands lets "1,000.5" parse as 1000.5. If parsing fails, control falls
                // through to the empty Time at the end.
                if (double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out time))
                {
                    return new Time(time, isHours);
                }
            }
            else
            {
                // A missing minutes or seconds part becomes 0, so "1:30" gives hours 1, minutes 30
                // and seconds 0. int.Parse throws on an empty or non-integer piece, as in "1::30"
                // or "1:x".
                string[] tokens = value.Split(':');
                int hours = int.Parse(tokens[0]);
                int minutes = tokens.Length > 1 ? int.Parse(tokens[1]) : 0;
                int seconds = tokens.Length > 2 ? int.Parse(tokens[2]) : 0;

                return new Time(hours, minutes, seconds);
            }

            return new Time();
        }

        public static Date ToDate(string value)
        {
            // month/day/year
            if (string.IsNullOrEmpty(value))
            {
                // Null or empty text returns null here, whereas ToTime returns an empty Time, so
                // callers must null-check the result.
                return null;
            }

            Date d = new Date();
            // Both '/' and '-' separate the parts, read in month, day, year order: "08/12/1975"
            // and "8-12-1975" both give Month 8, Day 12, Year 1975. With fewer than three parts,
            // the new Date is returned without its fields set. Convert.ToInt32 throws on
            // non-numeric parts.
            string[] tokens = value.Split('/', '-');
            if (tokens.Length >= 3)
            {
                d.Month = Convert.ToInt32(tokens[0]);
                d.Day = Convert.ToInt32(tokens[1]);
                d.Year = Convert.ToInt32(tokens[2]);
            }
            return d;
        }

        public static PatternFormat ToPatternFormat(string value)
        {
            return ToEnum(value, PatternFormat.Invalid);
        }

        public static BuildupFunctionType ToBuilupFunctionType(string value)
        {
            return ToEnum(value, BuildupFunctionType.Ext);
        }

        public static BuildupPerUnit ToBuildupPerUnit(string value)
        {
            return ToEnum(value, BuildupPerUnit.Default);
        }

        public static WashoffFunctionType ToWashoffFunctionType(string value)
        {
            return ToEnum(value, WashoffFunctionType.Invalid);
        }

        public static EvaporationType ToEvaporationType(string value)
        {
            return ToEnum(value, EvaporationType.Invalid);
        }
        
        #region Link Types
        
        public static WeirType ToWeirType(string value)
        {
            return ToEnum(value, WeirType.Invalid);
        }

        public static WeirRoadwaySufaceType ToWeirRoadwaySufaceType(string value)
        {
            return ToEnum(value, WeirRoadwaySufaceType.Invalid);
        }

        public static OrificeType ToOrificeType(string value)
        {
            return ToEnum(value, OrificeType.Invalid);
        }

        public static CurveType ToCurveType(string value)
        {
            return ToEnum(value, CurveType.Invalid);
        }

        public static TransectLineType ToTransectLineType(string value)
        {
            return ToEnum(value, TransectLineType.Invalid);
        }

        #endregion Link Types

        /// <summary>
        /// Converts a string to an enum using case insensitive string comparison.  If a match can not be found,
        /// the invalidOrDefault value is returned.
        /// </summary>
        public static T ToEnum<T>(string value, T invalidOrDefault) where T : struct, IConvertible
        {
            T curveTypeEpa;
            // Matching ignores case, so "circular" matches CIRCULAR. Enum.TryParse also accepts
            // numeric text, so "7" converts to the value 7 even when no member is defined with it.
            if (Enum.TryParse(value, true, out curveTypeEpa))
            {
                return curveTypeEpa;
            }

            return invalidOrDefault;
        }
        #endregion public
    }
}
