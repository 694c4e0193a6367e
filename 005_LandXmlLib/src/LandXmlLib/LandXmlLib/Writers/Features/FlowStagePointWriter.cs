/*
 * Writes one FlowStagePoint with its stage and flow values in invariant-culture form;
 * UserRatingCurveWriter emits one per element of its FlowStagePoint array.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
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
            WriteProperty("stage", XmlPoco.Stage.ToString(CultureInfo.InvariantCulture));
            WriteProperty("flow", XmlPoco.Flow.ToString(CultureInfo.InvariantCulture));
        }
    }
}
