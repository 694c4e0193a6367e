/*
 * Reads a SourceData element, ignoring its attributes and collecting every child element into one
 * list that becomes Items before the object is attached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.SurfaceItemsType;

namespace LandXmlLib.Readers.Surfaces.ItemsType;

internal class SourceDataReader : BaseListSurfacesReader<SourceData>
{
    private readonly IList<object> _children;

    internal SourceDataReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
        _children = new List<object>();
    }

    protected override string ObjectName => "SourceData";

    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
    }

    protected internal override void ReadChildElement() =>
        ReadFromSurfaces(_children);

    protected internal override void AssignToParent()
    {
        // Items is filled before the base attach step, so the object already holds its children
        // when it is handed to the parent.
        XmlPoco.Items = _children.ToArray();
        base.AssignToParent();
    }
}
