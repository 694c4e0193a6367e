/*
 * Reads a Watershed: its name, description and area; a PntList2D or PntList3D child, stored as
 * text along with its kind; and Outlet children, which the base reader handles.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType.Watersheds;
using LandXmlLib.Readers.Geometry;

namespace LandXmlLib.Readers.Surfaces;

internal class WatershedReader : BaseListSurfacesReader<Watershed, Outlet>
{
    internal WatershedReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ChildName => "Outlet";

    protected override string ObjectName => "Watershed";

    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
        switch (attributeName)
        {
            case "name":
                XmlPoco.Name = attributeValue;
                break;
            case "desc":
                XmlPoco.Description = attributeValue;
                break;
            case "area":
                XmlPoco.Area = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    protected internal override void ReadChildElement()
    {
        // The point-list helper runs first and does nothing unless the current element is a point
        // list. On a point list, it moves the reader to that list's closing tag before the base
        // child handling runs.
        Reader.ReadPointListFromElement(x => XmlPoco.Item = x, x => XmlPoco.ItemElementName = x);
        base.ReadChildElement();
    }
}
