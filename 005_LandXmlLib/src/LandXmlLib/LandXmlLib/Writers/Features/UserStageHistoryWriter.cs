/*
 * Writes a UserStageHistory: its echoResults value, then one nested TimeStagePoint per element.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class UserStageHistoryWriter : BaseFeatureWriter<UserStageHistory>
    {
        internal UserStageHistoryWriter(XmlWriter writer, object xmlPoco) : base(writer, "UserStageHistory", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("echoResults", XmlPoco.EchoResults.ToString());
            // There is no CheckChildCount override here, so with no points the element is still
            // written with just echoResults.
            WriteFeatures("TimeStagePoint", XmlPoco.TimeStagePoint);
        }
    }
}
