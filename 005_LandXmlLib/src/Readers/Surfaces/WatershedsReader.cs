/*
 * Adds nothing beyond naming the element and its Watershed children; the base reader does the
 * work.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType.Watersheds;

namespace LandXmlLib.Readers.Surfaces;

internal class WatershedsReader : BaseListSurfacesReader<LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType.Watersheds.Watersheds, LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType.Watersheds.Watershed>
{
    public WatershedsReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ChildName => "Watershed";
    protected override string ObjectName => "Watersheds";
}
