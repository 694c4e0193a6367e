/*
 * Reads a Contours element, gathering each Contour child through ContourReader into the poco's
 * Contour array.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.Contours;

namespace LandXmlLib.Readers.Surfaces;

internal class ContoursReader : BaseListSurfacesReader<Contours, Contour>
{
    internal ContoursReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ChildName => "Contour";
    protected override string ObjectName => "Contours";
}
