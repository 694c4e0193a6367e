using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class FlowStagePointWriter : BaseFeatureWriter<FlowStagePoint>
    {

        internal FlowStagePointWriter(XmlWriter writer, object xmlPoco) : base(writer, "FlowStagePoint", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("stage", XmlPoco.Stage.ToString());
            WriteProperty("flow", XmlPoco.Flow.ToString());
        }
    }
}
