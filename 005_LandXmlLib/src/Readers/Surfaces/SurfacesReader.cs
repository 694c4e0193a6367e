/*
 * Reads a Surfaces element and sorts its children. Feature elements go to LandXmlFeatureReader
 * with the Surfaces object as parent. Surface elements go into one list and every other child into
 * a SurfVolumes list, and both lists become arrays when the object is attached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Surfaces;
using LandXmlLib.LandXMLClasses.Surfaces.SurfVolumes;
using LandXmlLib.Readers.Features;

namespace LandXmlLib.Readers.Surfaces;

internal class SurfacesReader : BaseListSurfacesReader<LandXmlLib.LandXMLClasses.Surfaces.Surfaces>
{
    private readonly IList<Surface> _surfaces;
    private readonly IList<SurfVolumes> _surfVolumes;

    internal SurfacesReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
        _surfaces = new List<Surface>();
        _surfVolumes = new List<SurfVolumes>();
    }

    protected override string ObjectName => "Surfaces";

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
            case "state":
                System.Enum.TryParse(attributeValue, out StateType state);
                XmlPoco.State = state;
                break;
        }
    }

    protected internal override void ReadChildElement()
    {
        if (Reader.Name == "Feature")
            new LandXmlFeatureReader(Reader, Reader.GetAttribute("name"), XmlPoco).Read();
        else
        {
            // Any child that is neither Feature nor Surface goes to the SurfVolumes list, whatever
            // its element name.
            var targetList = Reader.Name == "Surface" ? (object)_surfaces : _surfVolumes;
            ReadFromSurfaces(targetList);
        }
    }

    protected internal override void AssignToParent()
    {
        // Unlike SurfaceReader, the base attach runs first and the arrays are set after it.
        base.AssignToParent();
        XmlPoco.Surface = _surfaces.ToArray();
        XmlPoco.SurfVolumes = _surfVolumes.ToArray();
    }
}
