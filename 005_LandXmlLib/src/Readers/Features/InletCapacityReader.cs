using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

class InletCapacityReader : BaseFeatureReader<InletCapacity, HydraulicNode>
{
    public InletCapacityReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
        switch (attributeName)
        {
            case "MaximumCapacity":
                XmlPoco.MaximumCapacity = double.Parse(attributeValue);
                break;
            case "EfficiencyFactory":
                XmlPoco.EfficiencyFactory = double.Parse(attributeValue);
                break;
        }
    }

    protected internal override void AssignToParent()
    {
        ParentPoco.InletCapacity = XmlPoco;
    }
}
