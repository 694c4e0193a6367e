/*
 * Reads a surface Definition. Its attributes give the surface type, areas and elevation range, and
 * its child elements are read into separate point and face lists that become arrays when the
 * definition is attached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.Enums;
using LandXmlLib.LandXMLClasses.Surfaces.Faces;
using LandXmlLib.LandXMLClasses.Surfaces.Points;
using LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType;

namespace LandXmlLib.Readers.Surfaces.ItemsType;

internal class DefinitionReader : BaseListSurfacesReader<Definition>
{
    private readonly IList<Pnts> _pnts;
    private readonly IList<Faces> _faces;

    internal DefinitionReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
        _pnts = new List<Pnts>();
        _faces = new List<Faces>();
    }

    protected override string ObjectName => "Definition";

    /// <summary>
    /// surfType uses Enum.TryParse, so unknown text gives the enum's zero value. The numeric
    /// attributes parse with the invariant culture and throw on unreadable text.
    /// </summary>
    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
        switch (attributeName)
        {
            case "surfType":
                System.Enum.TryParse(attributeValue, out SurfTypeEnum surfType);
                XmlPoco.SurfType = surfType;
                break;
            case "area2DSurf":
                XmlPoco.Area2DSurf = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "area3DSurf":
                XmlPoco.Area3DSurf = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "elevMax":
                XmlPoco.ElevMax = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "elevMin":
                XmlPoco.ElevMin = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            
        }
    }
    
    protected internal override void ReadChildElement()
    {
        // Only an element named exactly Pnts goes to the point list; every other child, whatever
        // its name, is read into the face list.
        var targetList = Reader.Name == "Pnts" ? (object)_pnts : _faces;
        ReadFromSurfaces(targetList);
    }

    protected internal override void AssignToParent()
    {
        // ToArray takes a copy, so the arrays hold the children read up to this call.
        base.AssignToParent();
        XmlPoco.Pnts = _pnts.ToArray();
        XmlPoco.Faces = _faces.ToArray();
    }
}
