using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
<Outfall name="2" tideGate="False">
    <ComputedTideCoefficients>
        <StageHistory name="_TideStaH_2">
            <TimeStagePoint time="900" stage="-0.130"/>
            <TimeStagePoint time="1050" stage="-0.518"/>
            <TimeStagePoint time="1200" stage="-0.784"/>
            <TimeStagePoint time="1350" stage="-0.876"/>
            <TimeStagePoint time="1500" stage="-0.734"/>
        </StageHistory>
    </ComputedTideCoefficients>
</Outfall>
 */
internal class OutfallReader : BaseFeatureReader<Outfall, HydraulicNode>
{
    public OutfallReader(XmlReader reader, object parentObject) : base(reader, parentObject)
    {
    }
    
    /// <summary>
    /// "name" is not handled in this switch.
    /// </summary>
    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "tideGate":
                // bool.Parse accepts "True" or "False" in any case, with surrounding whitespace
                // allowed. "1", "yes" or empty text throws FormatException.
                XmlPoco.TideGate = bool.Parse(propertyValue);
                break;
        }
    }

    /// <summary>
    /// Sets the node's Outfall and replaces any Outfall assigned earlier.
    /// </summary>
    protected internal override void AssignToParent() =>
        ParentPoco.Outfall = XmlPoco;
}
