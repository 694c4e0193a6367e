/*
 * Reads a Pnts element, gathering each P child through PReader into the poco's P array, so a
 * validator sees the filled poco.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.Points;

namespace LandXmlLib.Readers.Surfaces;

internal class PntsReader : BaseListSurfacesReader<Pnts, P>
{
    internal PntsReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ChildName => "P";
    protected override string ObjectName => "Pnts";
}
