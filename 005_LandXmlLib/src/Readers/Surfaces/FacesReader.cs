/*
 * Reads a Faces element, taking its name, desc and state attributes and gathering each F child
 * through FReader into the poco's F array.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Surfaces.Faces;

namespace LandXmlLib.Readers.Surfaces;

internal class FacesReader : BaseListSurfacesReader<Faces, F>
{
    internal FacesReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ChildName => "F";
    protected override string ObjectName => "Faces";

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
                // An unknown or case-mismatched state leaves the enum's default value instead of
                // throwing.
                System.Enum.TryParse(attributeValue, out StateType state);
                XmlPoco.State = state;
                break;
        }
    }
}
