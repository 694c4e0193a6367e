/*
 * Writes one time and flow pair of a FlowHistory in the invariant culture; FlowHistoryWriter emits
 * one per array element, and only when the array is non-empty.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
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
            WriteProperty("time", XmlPoco.Time.ToString(CultureInfo.InvariantCulture));
            WriteProperty("flow", XmlPoco.Flow.ToString(CultureInfo.InvariantCulture));
        }
    }
}
