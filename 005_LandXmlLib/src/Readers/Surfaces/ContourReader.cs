/*
 * Reads one Contour element, taking its elev attribute and its point list, then adds the poco to
 * the parent list.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.Contours;
using LandXmlLib.Readers.Geometry;

namespace LandXmlLib.Readers.Surfaces;

internal class ContourReader : BaseListSurfacesReader<Contour>
{
    internal ContourReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ObjectName => "Contour";

    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
        switch (attributeName)
        {
            case "elev":
                // Parsed with the invariant culture, so "12.5" reads as 12.5 on any machine; all
                // other attributes are ignored.
                XmlPoco.Elev = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    protected internal override void ReadChildElement() =>
        Reader.ReadPointListFromElement(x => XmlPoco.PntList2D = x);
}
