/*
 * Turns unit enum values into their XML text. Decimal degrees is written as "decimal degrees" with
 * a space, which no enum member name can hold; every other member is written as its name.
 */
using LandXmlLib.LandXMLClasses.Units.Types;

namespace LandXmlLib
{
    public static class LandXMLLibExt
    {
        public const string SchemaFileName = "LandXmlLib.LandXML_jalrivel_1.2.xsd";


        public static string ToXmlNodeString(this AngularType value)
        {
            switch (value)
            {
                case AngularType.decimaldegrees:
                    return "decimal degrees";
                default:
                    // Any other member is written through ToString, for example its name exactly
                    // as declared in the enum.
                    return value.ToString();
            }
        }

        public static string ToXmlNodeString(this LatLongAngularType value)
        {
            switch (value)
            {
                case LatLongAngularType.decimaldegrees:
                    return "decimal degrees";
                default:
                    return value.ToString();
            }
        }
    }
}
