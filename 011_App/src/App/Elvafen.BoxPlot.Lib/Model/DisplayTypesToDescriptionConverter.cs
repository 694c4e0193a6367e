/*
 * Converts in both directions between StatDisplayTypes values and their Description attribute text
 * for WPF bindings. The static constructor reflects over the enum once, in Enum.GetValues order.
 * It fills a lookup dictionary and a description list, which is exposed read-only as
 * DescriptionList for use as a list of choices. Convert maps an enum value to its text, and
 * ConvertBack maps text back to the enum. Any other input returns Binding.DoNothing, so the
 * binding leaves its target unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Elvafen.BoxPlot.Lib.Model
{
    public class DisplayTypesToDescriptionConverter : IValueConverter
    {
        private static readonly Dictionary<StatDisplayTypes, string> statDisplayDictionary;
        private static readonly List<string> _descriptionList;
        public static IReadOnlyList<string> DescriptionList { get; }

        static DisplayTypesToDescriptionConverter()
        {
            statDisplayDictionary = new Dictionary<StatDisplayTypes, string>();
            _descriptionList = new List<string>();
            DescriptionList = new System.Collections.ObjectModel.ReadOnlyCollection<string>(_descriptionList);

            var type = typeof(StatDisplayTypes);

            foreach (var enumValue in Enum.GetValues(type))
            {
                var memInfo = type.GetMember(Enum.GetName(type, enumValue));
                var descriptionAttribute =
                    memInfo[0]
                        .GetCustomAttributes(typeof(DescriptionAttribute), false)
                        .FirstOrDefault() as DescriptionAttribute;
                // Every enum member must carry a Description; otherwise descriptionAttribute is
                // null, the static constructor throws, and the converter type becomes unusable.
                _descriptionList.Add(descriptionAttribute.Description);
                // Descriptions must also be unique, because ConvertBack looks up the key with
                // Single.
                statDisplayDictionary.Add((StatDisplayTypes) enumValue, descriptionAttribute.Description);
            }

        }


        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is StatDisplayTypes)
            {
                return statDisplayDictionary[(StatDisplayTypes)value];
            }
            else
            {
                return Binding.DoNothing;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value becomes null through as, which Contains does not find, so
            // DoNothing is returned.
            if (value != null && DescriptionList.Contains(value as string))
            {
                return statDisplayDictionary.Single(x => x.Value == value as string).Key;
            }
            else
            {
                return Binding.DoNothing;
            }
        }
    }
}
