/*
 * Reads a FlowHistory element whose TimeFlowPoint children end up in ChildrenList. The finished
 * history, holding those points, is then handed to the parent Outfall.
 */
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <FlowHistory name="flows.dat">
    <TimeFlowPoint time="900" flow="0.164"/>
    <TimeFlowPoint time="1200" flow="0.165"/>
    <TimeFlowPoint time="1500" flow="0.166"/>
    <TimeFlowPoint time="1800" flow="0.167"/>
 </FlowHistory>
 */
internal class FlowHistoryReader : BaseFeatureReader<
    FlowHistory,
    Outfall,
    TimeFlowPoint
>
{

    public FlowHistoryReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    /// <summary>
    /// Names the child elements whose results fill ChildrenList. The string must match the
    /// TimeFlowPoint element spelling exactly.
    /// </summary>
    protected override string ChildFeatureName => "TimeFlowPoint";

    protected internal override void AssignToParent()
    {
        // The list is copied to an array at assignment time, so every point read before this call
        // is included. With no children, the array is empty rather than null.
        XmlPoco.TimeFlowPoint = ChildrenList.ToArray();
        ParentPoco.Item = XmlPoco;
    }
}
