/*
 * Reads a UserStageHistory element. Its echoResults flag and its TimeStagePoint children, gathered
 * into ChildrenList, are stored on a UserStageHistory object that becomes the item of the parent
 * Outfall.
 */
using System.Linq;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
<UserStageHistory name="stage.dat" echoResults="True">
    <TimeStagePoint time="900" stage="0.482"/>
    <TimeStagePoint time="1200" stage="0.909"/>
    <TimeStagePoint time="1500" stage="0.715"/>
    <TimeStagePoint time="1800" stage="-0.014"/>
    <TimeStagePoint time="2100" stage="0.040"/>
    <TimeStagePoint time="2400" stage="0.009"/>
</UserStageHistory>
 */
internal class UserStageHistoryReader : BaseFeatureReader<
    UserStageHistory,
    Outfall,
    TimeStagePoint
>
{

    public UserStageHistoryReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    /// <summary>
    /// Names the child elements whose results fill ChildrenList. It must match the TimeStagePoint
    /// element spelling exactly.
    /// </summary>
    protected override string ChildFeatureName => "TimeStagePoint";

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "echoResults":
                // bool.Parse accepts "True" or "False" in any letter case, with surrounding spaces
                // ignored. Text such as "1" or "yes" throws FormatException.
                XmlPoco.EchoResults = bool.Parse(propertyValue);
                break;
        }
    }

    protected internal override void AssignToParent()
    {
        // The points are copied in list order; for the sample data the first entry is time 900,
        // stage 0.482. The object then takes the Outfall's Item slot.
        XmlPoco.TimeStagePoint = ChildrenList.ToArray();
        ParentPoco.Item = XmlPoco;
    }
}
