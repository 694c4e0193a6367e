/*
 * Writes one time and stage pair, reached from both StageHistoryWriter and UserStageHistoryWriter,
 * with both values formatted in the invariant culture.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class TimeStagePointWriter : BaseFeatureWriter<TimeStagePoint>
    {

        internal TimeStagePointWriter(XmlWriter writer, object xmlPoco) : base(writer, "TimeStagePoint", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("time", XmlPoco.Time.ToString(CultureInfo.InvariantCulture));
            WriteProperty("stage", XmlPoco.Stage.ToString(CultureInfo.InvariantCulture));
        }
    }
}
