/*
 * Base for feature readers whose object is appended to a parent list through the non-generic IList
 * interface.
 */
using System.Collections;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

abstract class BaseListFeatureReader<T> : BaseFeatureReader<T, IList> where T : new()
{
    internal BaseListFeatureReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void AssignToParent()
    {
        ParentPoco.Add(XmlPoco);
    }
}
