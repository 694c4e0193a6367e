/*
 * Reads one FlowStagePoint element's stage and flow values into a point object. The class defines
 * no AssignToParent, so how the point reaches its parent comes from BaseListFeatureReader.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <FlowStagePoint stage="0.05" flow="0"/>
 <FlowStagePoint stage="0.5" flow="0"/>
 <FlowStagePoint stage="2.5" flow="10.62"/>
 */
internal class FlowStagePointReader : BaseListFeatureReader<FlowStagePoint>
{
    internal FlowStagePointReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "stage":
                // Both values parse with the invariant culture, so "0.05" and "10.62" read the
                // same on every machine. Attributes other than stage and flow fall through the
                // switch and are not stored.
                XmlPoco.Stage = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "flow":
                XmlPoco.Flow = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }
}
