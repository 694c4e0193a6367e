/*
 * Reads one P element: its id and other attributes, then two or three coordinates from its text,
 * in the order shown below.
 */
using System;
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.Points;
using LandXmlLib.Readers.Geometry;

namespace LandXmlLib.Readers.Surfaces;

/*
 <P id="1">northing easting elevation</P>
 */
internal class PReader : BaseListSurfacesReader<P>
{
    internal PReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ObjectName => "P";

    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
        if (attributeName == "id")
            XmlPoco.Id = attributeValue;
        else
            XmlPoco.ReadFromAttribute(attributeName, attributeValue);
    }

    protected internal override void ReadText(string text)
    {
        // The values are whitespace-separated and parsed with the invariant culture. "5000.5
        // 1000.0 12.5" sets X to 5000.5, Y to 1000.0 and Z to 12.5; with two values Z stays unset,
        // and with fewer the indexing throws.
        var values = text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        XmlPoco.X = double.Parse(values[0], CultureInfo.InvariantCulture);
        XmlPoco.Y = double.Parse(values[1], CultureInfo.InvariantCulture);
        if (values.Length > 2)
            XmlPoco.Z = double.Parse(values[2], CultureInfo.InvariantCulture);
    }
}
