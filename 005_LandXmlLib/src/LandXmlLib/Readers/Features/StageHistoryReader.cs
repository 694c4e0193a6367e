/*
 * Reads a StageHistory element. Its TimeStagePoint children are gathered into ChildrenList and
 * stored on the history, which is then placed on the parent ComputedTideCoefficients.
 */
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <StageHistory name="stage.dat">
    <TimeStagePoint time="900" stage="0.482"/>
    ...
 </StageHistory>
 */
internal class StageHistoryReader : BaseFeatureReader<
    StageHistory,
    ComputedTideCoefficients,
    TimeStagePoint
>
{

    /// <summary>
    /// Names the child elements whose results fill ChildrenList.
    /// </summary>
    protected override string ChildFeatureName => "TimeStagePoint";
    public StageHistoryReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void AssignToParent()
    {
        // The array is taken when the history is assigned. An element with no points yields an
        // empty array.
        XmlPoco.TimeStagePoint = ChildrenList.ToArray();
        ParentPoco.Item = XmlPoco;
    }
}
