/*
 * Writes a StepwiseLinear storage curve as one nested StepwisePoint feature per point.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class StepwiseLinearWriter : BaseFeatureWriter<StepwiseLinear>
    {
        internal StepwiseLinearWriter(XmlWriter writer, object xmlPoco) : base(writer, "StepwiseLinear", xmlPoco)
        {
        }

        protected override void InnerWrite() => WriteFeatures("StepwisePoint", XmlPoco.StepwisePoint);

        /// <summary>
        /// No points means no StepwiseLinear element at all, so the enclosing Storage then holds
        /// only its three properties.
        /// </summary>
        protected override bool CheckChildCount => XmlPoco.StepwisePoint != null && XmlPoco.StepwisePoint.Length > 0;
    }
}
