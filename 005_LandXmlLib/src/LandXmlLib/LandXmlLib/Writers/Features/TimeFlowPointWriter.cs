using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class TimeFlowPointWriter : BaseFeatureWriter<TimeFlowPoint>
    {
        internal TimeFlowPointWriter(XmlWriter writer, object xmlPoco) : base(writer, "TimeFlowPoint", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("time", XmlPoco.Time.ToString());
            WriteProperty("flow", XmlPoco.Flow.ToString());
        }
    }
}
