/*
 * Reads a Surface element. Its attributes set the name, description, state and OID. Nested Feature
 * elements are read by LandXmlFeatureReader directly onto the surface, and all other children are
 * collected into Items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Surfaces;
using LandXmlLib.Readers.Features;

namespace LandXmlLib.Readers.Surfaces;

internal class SurfaceReader : BaseListSurfacesReader<Surface>
{
    private readonly IList<object> _children;

    internal SurfaceReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
        _children = new List<object>();
    }

    protected override string ObjectName => "Surface";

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
            // A state matching no member leaves StateType's zero value.
            case "state":
                System.Enum.TryParse(attributeValue, out StateType state);
                XmlPoco.State = state;
                break;
            case "OID":
                XmlPoco.OID = attributeValue;
                break;
        }
    }

    protected internal override void ReadChildElement()
    {
        // Features bypass _children, so they never appear in Items.
        if (Reader.Name == "Feature")
            new LandXmlFeatureReader(Reader, Reader.GetAttribute("name"), XmlPoco).Read();
        else
            ReadFromSurfaces(_children);
    }

    protected internal override void AssignToParent()
    {
        // Items is set before the base attach, so the surface holds its children when it is handed
        // over.
        XmlPoco.Items = _children.ToArray();
        base.AssignToParent();
    }
}
