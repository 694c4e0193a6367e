/*
 * Reads a PointFiles element into an empty poco for the parent list; its attributes and children
 * are ignored.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.PointFiles;

namespace LandXmlLib.Readers.Surfaces;

internal class PointFilesReader : BaseListSurfacesReader<PointFiles>
{
    internal PointFilesReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ObjectName => "PointFiles";
}
