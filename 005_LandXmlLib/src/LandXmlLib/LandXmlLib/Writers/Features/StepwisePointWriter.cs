/*
 * Writes one depth and surface-area pair of a stepwise storage curve; StepwiseLinearWriter emits
 * one per element, with both values formatted in the invariant culture.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class StepwisePointWriter : BaseFeatureWriter<StepwisePoint>
    {
        internal StepwisePointWriter(XmlWriter writer, object xmlPoco) : base(writer, "StepwisePoint", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("depth", XmlPoco.Depth.ToString(CultureInfo.InvariantCulture));
            WriteProperty("surfaceArea", XmlPoco.SurfaceArea.ToString(CultureInfo.InvariantCulture));
        }
    }
}
