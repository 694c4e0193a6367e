/*
 * Represents one annual exceedance probability parsed from a title written as an EY value, a "1 in
 * X" value or a percentage. Setting Name, which the constructor does once, runs a fixed pipeline:
 * it detects the format, strips markers, parses the number and looks up the matching row in the
 * shared AepMappings table. From that row it derives the sanitized name, the explanatory note and
 * the sort order. Every public value except Name and Group is read from this cached state.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class Aep
    {
        /// <summary>
        /// A single mapping table shared by every instance; instances only read from it.
        /// </summary>
        private static AepMappings _mappings = new AepMappings();

        private string _name;
        private AepDataFormat _dataFormat;
        private string _sanitizedName;
        private AepMapping _mappedValue;
        private double _rawValue;
        private string _notes;
        private int _sortOrder;

        public string Name
        {
            get => _name;
            // The private setter recomputes every derived field whenever the name is assigned.
            private set
            {
                _name = value;
                CalculateNameDependentProperties();
            }
        }

        public string SanitizedName => _sanitizedName;
        public AepGroup Group { get; }
        public int SortOrder => _sortOrder;

        /// <summary>
        /// Comes from the mapped table row, not the parsed value, so "30%" reports 39.35 because
        /// the lookup moves to the nearest row at or above the value.
        /// </summary>
        public double AsPercentage => _mappedValue.AepPercentage;
        /// <summary>
        /// Convert.ToInt32 rounds to the nearest whole number with ties to even, so 39.35 gives 39
        /// and 0.5 gives 0.
        /// </summary>
        public int AsInt => System.Convert.ToInt32(_mappedValue.AepPercentage);
        public AepDataFormat DataFormat => _dataFormat;

        public string Notes => _notes;

        public Aep(string name, AepGroup group)
        {
            Name = name;
            Group = group;
        }

        /// <summary>
        /// The order of these steps is required: CleanAepName reads _dataFormat, and the sanitized
        /// name, notes and sort index read _rawValue and _mappedValue. For example, "1 in 2000" is
        /// detected as OneInX, cleans to "2000", maps to the 0.05% row, sanitizes to "1in2000" and
        /// gets sort order 5.
        /// </summary>
        private void CalculateNameDependentProperties()
        {
            _dataFormat = GetDataFormat(_name);
            var cleanName = CleanAepName(_name);
            _rawValue = GetAsDouble(cleanName);
            _mappedValue = GetMapping(_dataFormat, _rawValue);
            _sanitizedName = GetSanitizedName();
            _notes = GetNotes();
            _sortOrder = GetSortIndex();
        }

        /// <summary>
        /// Scales the mapped percentage by 100 before rounding so that fractional AEPs stay
        /// distinct: 0.05 gives 5 and 99.75 gives 9975.
        /// </summary>
        private int GetSortIndex()
        {
            return System.Convert.ToInt32(_mappedValue.AepPercentage * 100);
        }

        /// <summary>
        /// Notes apply only to exact table rows: 0.5 or 0.2 EY, and 50 or 20 percent. Any other
        /// value, and every 1-in-X title, gets an empty note.
        /// </summary>
        private string GetNotes()
        {
            if (_dataFormat == AepDataFormat.EY)
            {
                if (_mappedValue.EY == .5)
                {
                    return
                        "# The 0.5 EY design rainfall corresponds to the 2 year Average Recurrence Interval (ARI) IFD not the 50% AEP IFD.";
                }

                if (_mappedValue.EY == .2)
                {
                    return
                        "* The 0.2 EY design rainfall corresponds to the 5 year Average Recurrence Interval(ARI) IFD not the 20% AEP IFD.";
                }
            }
            else if (_dataFormat == AepDataFormat.Percentage)
            {
                if (_mappedValue.AepPercentage == 50)
                {
                    return
                        "# The 50% AEP IFD does not correspond to the 2 year Average Recurrence Interval (ARI) IFD. Rather it corresponds to the 1.44 ARI.";
                }

                if (_mappedValue.AepPercentage == 20)
                {
                    return
                        "* The 20% AEP IFD does not correspond to the 5 year Average Recurrence Interval(ARI) IFD.Rather it corresponds to the 4.48 ARI.";
                }
            }

            return "";
        }

        /// <summary>
        /// "EY" is checked first, so a title containing both markers is treated as EY. " in " must
        /// have a space on each side, and anything else is read as a percentage.
        /// </summary>
        private static AepDataFormat GetDataFormat(string name)
        {
            if (name.Contains("EY"))
            {
                return AepDataFormat.EY;
            }

            return name.Contains(" in ")
                ? AepDataFormat.OneInX
                : AepDataFormat.Percentage;
        }

        private static AepMapping GetMapping(AepDataFormat format, double value)
        {
            switch (format)
            {
                case AepDataFormat.EY:
                    return _mappings.GetMappingByEY(value);
                case AepDataFormat.OneInX:
                    return _mappings.GetMappingBy1inX(value);
                case AepDataFormat.Percentage:
                default:
                    return _mappings.GetMappingByPercentage(value);
            }
        }

        /// <summary>
        /// Removes the percent sign and the # and * markers from every title, then the format's own
        /// marker. This leaves only the number text, such as "0.5" from "0.5EY".
        /// </summary>
        private string CleanAepName(string name)
        {
            var result = name.Replace("%", string.Empty);
            result = result.Replace("#", string.Empty);
            result = result.Replace("*", string.Empty);

            if (_dataFormat == AepDataFormat.EY)
            {
                result = result.Replace("EY", string.Empty);
            }

            if (_dataFormat == AepDataFormat.OneInX)
            {
                result = result.Replace("1 in ", string.Empty);
            }

            return result;
        }

        /// <summary>
        /// Builds the name from the parsed value, not the mapped row: "0.5EY" gives "0.5EY", "1 in
        /// 100" gives "1in100" and "5%" gives "5pct".
        /// </summary>
        public string GetSanitizedName()
        {
            var valueAsString = GetValueAsString();

            switch (_dataFormat)
            {
                case AepDataFormat.OneInX:
                    return "1in" + valueAsString;
                case AepDataFormat.EY:
                    return valueAsString + "EY";
                case AepDataFormat.Percentage:
                default:
                    return valueAsString + "pct";
            }
        }

        /// <summary>
        /// Values below 1 keep their decimals. Values of 1 and above are rounded to a whole number
        /// with ties to even, so 2.5 becomes "2".
        /// </summary>
        private string GetValueAsString()
        {
            var result = "";

            if (_rawValue < 1)
            {
                result = _rawValue.ToString();
            }
            else
            {
                result = System.Convert.ToInt32(_rawValue).ToString();
            }

            return result;
        }

        private static double GetAsDouble(string cleanAepName)
        {
            // Parses with the invariant culture and allows thousands separators, so "1,000" gives
            // 1000 on any machine locale. Text that does not parse gives 0, which each mapping
            // lookup then moves to a table row.
            if (double.TryParse(cleanAepName, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }

            return 0;
        }
    }
}
