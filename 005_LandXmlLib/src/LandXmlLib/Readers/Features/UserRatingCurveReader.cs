using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
<Outfall name="O1" tideGate="False">
    <UserRatingCurve>
        <FlowStagePoint stage="0.05" flow="0"/>
        <FlowStagePoint stage="0.5" flow="0"/>
        <FlowStagePoint stage="2.5" flow="10.62"/>
        <FlowStagePoint stage="3.0" flow="10.62"/>
    </UserRatingCurve>
</Outfall>
 */
internal class UserRatingCurveReader : BaseFeatureReader<
    UserRatingCurve,
    Outfall,
    FlowStagePoint
>
{
    /// <summary>
    /// Only FlowStagePoint children are collected for the curve.
    /// </summary>
    protected override string ChildFeatureName => "FlowStagePoint";

    internal UserRatingCurveReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void AssignToParent()
    {
        // Points keep their collection order. A curve with no points gets an empty array rather
        // than null.
        XmlPoco.FlowStagePoint = ChildrenList.ToArray();
        ParentPoco.Item = XmlPoco;
    }
}
