/*
 * Reads a Breaklines element, gathering each Breakline child through BreaklineReader into the
 * poco's Breakline array.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.Breaklines;

namespace LandXmlLib.Readers.Surfaces;

internal class BreaklinesReader : BaseListSurfacesReader<Breaklines, Breakline>
{
    internal BreaklinesReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ChildName => "Breakline";
    protected override string ObjectName => "Breaklines";
}
