/*
 * Reads a Boundaries element into an empty Boundaries poco for the parent list; its attributes and
 * children are ignored.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.Boundaries;

namespace LandXmlLib.Readers.Surfaces;

internal class BoundariesReader : BaseListSurfacesReader<Boundaries>
{
    internal BoundariesReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ObjectName => "Boundaries";
}
