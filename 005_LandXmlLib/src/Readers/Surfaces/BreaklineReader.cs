/*
 * Reads one Breakline element into a Breakline poco and adds it to the parent list.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.Breaklines;
using LandXmlLib.Readers.Geometry;

namespace LandXmlLib.Readers.Surfaces;

internal class BreaklineReader : BaseListSurfacesReader<Breakline>
{
    internal BreaklineReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ObjectName => "Breakline";

    /// <summary>
    /// Every child element is passed to ReadPointListFromElement, together with setters for Item
    /// and ItemElementName.
    /// </summary>
    protected internal override void ReadChildElement() =>
        Reader.ReadPointListFromElement(x => XmlPoco.Item = x, x => XmlPoco.ItemElementName = x);
}
