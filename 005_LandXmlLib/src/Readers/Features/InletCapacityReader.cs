/*
 * Reads inlet capacity properties and sets the result as the InletCapacity of the parent
 * HydraulicNode.
 */
using System.Globalization;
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
            // Labels match exactly with their capitals, so "maximumCapacity" is ignored. Values
            // parse with the invariant culture, and non-numeric text throws.
            case "MaximumCapacity":
                XmlPoco.MaximumCapacity = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "EfficiencyFactory":
                XmlPoco.EfficiencyFactory = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    protected internal override void AssignToParent()
    {
        ParentPoco.InletCapacity = XmlPoco;
    }
}
