using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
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
            WriteProperty("depth", XmlPoco.Depth.ToString());
            WriteProperty("surfaceArea", XmlPoco.SurfaceArea.ToString());
        }
    }
}
