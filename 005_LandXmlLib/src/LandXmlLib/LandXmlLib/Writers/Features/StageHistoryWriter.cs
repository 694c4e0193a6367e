/*
 * Writes a StageHistory as nested TimeStagePoint features, one per array element.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class StageHistoryWriter : BaseFeatureWriter<StageHistory>
    {

        internal StageHistoryWriter(XmlWriter writer, object xmlPoco) : base(writer, "StageHistory", xmlPoco)
        {
        }

        protected override void InnerWrite() => WriteFeatures("TimeStagePoint", XmlPoco.TimeStagePoint);

        /// <summary>
        /// With a null or empty array nothing is written, not even an empty StageHistory element.
        /// </summary>
        protected override bool CheckChildCount => XmlPoco.TimeStagePoint != null && XmlPoco.TimeStagePoint.Length > 0;
    }
}
