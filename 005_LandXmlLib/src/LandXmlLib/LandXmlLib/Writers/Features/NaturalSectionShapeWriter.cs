using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class NaturalSectionShapeWriter : BaseFeatureWriter<NaturalSectionShape>
    {
        public NaturalSectionShapeWriter(XmlWriter writer, object xmlPoco) : base(writer, "NaturalSectionShape", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("leftOverbankStation", XmlPoco.LeftOverbankStation.ToString());
            WriteProperty("rightOverbankStation", XmlPoco.RightOverbankStation.ToString());
            WriteProperty("leftOverbankMannings", XmlPoco.LeftOverbankMannings.ToString());
            WriteProperty("rightOverbankMannings", XmlPoco.RightOverbankMannings.ToString());
            WriteProperty("centerChannelMannings", XmlPoco.CenterChannelMannings.ToString());
            WriteProperty("name", XmlPoco.Name);
            WriteFeatures("DistanceStagePoint", XmlPoco.DistanceStagePoint);
        }
    }
}
