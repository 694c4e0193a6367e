/*
 * Reads a Catchment feature's Property values into a Catchment and appends it to the parent list.
 */
using System;
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features
{
    class CatchmentReader : BaseListFeatureReader<Catchment>
    {
        public CatchmentReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
        {
        }

        /// <summary>
        /// Labels match case-sensitively. Area, slope and width parse with the invariant culture
        /// and throw on non-numeric text, while impervious is kept as text.
        /// </summary>
        protected internal override void ReadAttribute(string propertyName, string propertyValue)
        {
            switch (propertyName)
            {
                case "area":
                    XmlPoco.Area = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                    break;
                case "impervious":
                    XmlPoco.Impervious = propertyValue;
                    break;
                case "slope":
                    XmlPoco.Slope = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                    break;
                case "width":
                    XmlPoco.Width = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                    break;
                case "catchmentRoutingMethod":
                    // Unlike the numeric cases, an unrecognised routing method leaves the property
                    // at its previous value instead of overwriting it.
                    if (Enum.TryParse(propertyValue, out CatchmentRoutingMethod catchmentRoutingMethod))
                        XmlPoco.CatchmentRoutingMethod = catchmentRoutingMethod;
                    break;
            }
        }
    }
}
