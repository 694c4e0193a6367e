/*
 * Reads one F element: its n, i and b attributes and the three vertex indexes in its text, then
 * adds the face to the parent list.
 */
using System;
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.Faces;

namespace LandXmlLib.Readers.Surfaces;

/*
 <F n="0 2 0" i="1">1 2 3</F>
 */
internal class FReader : BaseListSurfacesReader<F>
{
    internal FReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ObjectName => "F";

    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
        switch (attributeName)
        {
            case "n":
                // Split on single spaces only, so "0 2 0" gives three entries, while a doubled
                // space gives an empty one.
                XmlPoco.N = attributeValue.Split(' ');
                break;
            case "i":
                XmlPoco.I = attributeValue;
                break;
            case "b":
                XmlPoco.B = attributeValue;
                break;
        }
    }

    protected internal override void ReadText(string text)
    {
        var values = text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        // "1 2 3" gives indexes 1, 2 and 3; extra values are ignored, and fewer than three values
        // throw.
        XmlPoco.FirstVertexIndex = int.Parse(values[0]);
        XmlPoco.SecondVertexIndex = int.Parse(values[1]);
        XmlPoco.ThirdVertexIndex = int.Parse(values[2]);
    }
}
