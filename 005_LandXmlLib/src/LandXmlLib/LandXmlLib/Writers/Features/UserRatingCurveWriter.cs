/*
 * Writes a UserRatingCurve as nested FlowStagePoint features, one per array entry.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class UserRatingCurveWriter : BaseFeatureWriter<UserRatingCurve>
    {
        internal UserRatingCurveWriter(XmlWriter writer, object xmlPoco) : base(writer, "UserRatingCurve", xmlPoco)
        {
        }

        protected override void InnerWrite() => WriteFeatures("FlowStagePoint", XmlPoco.FlowStagePoint);

        /// <summary>
        /// A null or empty FlowStagePoint array leaves the curve out of the output entirely.
        /// </summary>
        protected override bool CheckChildCount => XmlPoco.FlowStagePoint != null && XmlPoco.FlowStagePoint.Length > 0;
    }
}
