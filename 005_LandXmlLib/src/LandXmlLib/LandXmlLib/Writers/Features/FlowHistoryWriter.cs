/*
 * Writes a FlowHistory feature as a list of nested TimeFlowPoint features.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class FlowHistoryWriter : BaseFeatureWriter<FlowHistory>
    {

        internal FlowHistoryWriter(XmlWriter writer, object xmlPoco) : base(writer, "FlowHistory", xmlPoco)
        {
        }

        protected override void InnerWrite() => WriteFeatures("TimeFlowPoint", XmlPoco.TimeFlowPoint);

        /// <summary>
        /// A null or empty point array suppresses the whole FlowHistory element.
        /// </summary>
        protected override bool CheckChildCount => XmlPoco.TimeFlowPoint != null && XmlPoco.TimeFlowPoint.Length > 0;
    }
}
