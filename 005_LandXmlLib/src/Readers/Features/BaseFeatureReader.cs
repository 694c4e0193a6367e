/*
 * Shared base for readers of Feature elements, whose data arrives as Property children carrying
 * label and value rather than as XML attributes. Each Property is fed to ReadAttribute and nested
 * Features go to LandXmlFeatureReader. The three-argument variant sends child features of one
 * chosen name into a separate list.
 */
using System.Collections.Generic;
using System.Xml;

namespace LandXmlLib.Readers.Features;

abstract class BaseFeatureReader<T, TParent> : BaseObjectReader<T, TParent> where T : new() where TParent : class
{
    protected override string ObjectName => "Feature";

    internal BaseFeatureReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    /// <summary>
    /// Returns a value from ReadElement only on a Feature node; Property and all other nodes return
    /// false.
    /// </summary>
    protected internal override bool InnerRead()
    {
        if (Reader.Name == "Property")
        {
            ReadAttribute(Reader.GetAttribute("label"), Reader.GetAttribute("value"));
        }
        else if (Reader.Name == "Feature")
        {
            return ReadElement();
        }

        return false;
    }

    protected internal override void ReadChildElement() =>
        new LandXmlFeatureReader(Reader, Reader.GetAttribute("name"), XmlPoco).Read();

    /// <summary>
    /// Sealed and empty, so a feature's own XML attributes are never read, and subclasses get
    /// values only through Property elements.
    /// </summary>
    protected internal sealed override void ReadAllAttributes()
    {
    }

    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
    }

    protected internal override void AssignToParent()
    {
    }
}

abstract class BaseFeatureReader<T, TParent, TChildren> : BaseFeatureReader<T, TParent> where T : new()
    where TParent : class where TChildren : class
    
{
    internal BaseFeatureReader(XmlReader reader, object parentPoco) : base(reader,
        parentPoco)
    {
        ChildrenList = new List<TChildren>();
    }

    protected abstract string ChildFeatureName { get; }

    /// <summary>
    /// The name match is ordinal and case-sensitive, so a name differing only in case is attached
    /// to XmlPoco instead of the list.
    /// </summary>
    protected internal override void ReadChildElement()
    {
        var featureName = Reader.GetAttribute("name");
        new LandXmlFeatureReader(Reader, featureName, featureName == ChildFeatureName ? ChildrenList : XmlPoco).Read();
    }

    protected IList<TChildren> ChildrenList { get; }
}
