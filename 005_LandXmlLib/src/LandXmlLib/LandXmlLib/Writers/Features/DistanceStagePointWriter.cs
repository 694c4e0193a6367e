/*
 * Writes one DistanceStagePoint feature with its x and stage values as invariant-culture strings;
 * NaturalSectionShapeWriter emits one of these for each point in its array.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class DistanceStagePointWriter : BaseFeatureWriter<DistanceStagePoint> 
    {
        public DistanceStagePointWriter(XmlWriter writer, object xmlPoco) : base(writer, "DistanceStagePoint", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("x", XmlPoco.X.ToString(CultureInfo.InvariantCulture));
            WriteProperty("stage", XmlPoco.Stage.ToString(CultureInfo.InvariantCulture));
        }
    }
}
