using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <HydraulicNode>
    <Outfall name="Outfall 1" tideGate="False">
        <ComputedTideCoefficients>
            <StageHistory name="_TideStaH_1">
                <TimeStagePoint time="900" stage="0.000"/>
                <TimeStagePoint time="1200" stage="0.000"/>
            </StageHistory>
        </ComputedTideCoefficients>
    </Outfall>
 </HydraulicNode>
 */
internal class HydraulicNodeReader : BaseFeatureReader<HydraulicNode, Struct>
{
    public HydraulicNodeReader(XmlReader reader, object parentObject) : base(reader, parentObject)
    {
    }

    /// <summary>
    /// A second HydraulicNode under the same Struct replaces the first.
    /// </summary>
    protected internal override void AssignToParent() => 
        ParentPoco.HydraulicNode = XmlPoco;
}
