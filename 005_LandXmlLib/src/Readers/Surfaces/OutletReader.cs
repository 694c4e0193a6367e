/*
 * Reads an Outlet element: refWS is stored directly, and every other attribute goes to the poco's
 * ReadFromAttribute.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType.Watersheds;
using LandXmlLib.Readers.Geometry;

namespace LandXmlLib.Readers.Surfaces;

internal class OutletReader : BaseListSurfacesReader<Outlet>
{
    internal OutletReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ObjectName => "Outlet";

    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
        // Checked first, so refWS never reaches ReadFromAttribute.
        if (attributeName == "refWS")
            XmlPoco.RefWS = attributeValue;
        else
            XmlPoco.ReadFromAttribute(attributeName, attributeValue);
    }
}
