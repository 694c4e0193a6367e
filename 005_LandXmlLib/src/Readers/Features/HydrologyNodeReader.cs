/*
 * Reads a hydrology node feature, collecting nested Catchment features into ChildrenList and
 * attaching the node to the parent Struct.
 */
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

class
    HydrologyNodeReader : BaseFeatureReader<HydrologyNode, Struct,
    Catchment>
{
    public HydrologyNodeReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void AssignToParent()
    {
        ParentPoco.HydrologyNode = XmlPoco;
        // ToArray copies the list at this moment, so catchments added afterwards would not appear.
        XmlPoco.Catchment = ChildrenList.ToArray();
    }

    protected override string ChildFeatureName => "Catchment";
}
