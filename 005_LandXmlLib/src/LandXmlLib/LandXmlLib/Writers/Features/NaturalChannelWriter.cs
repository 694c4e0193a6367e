using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class NaturalChannelWriter : BaseFeatureWriter<NaturalChannel>
    {
        public NaturalChannelWriter(XmlWriter writer, object xmlPoco) : base(writer, "NaturalChannel", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("maxDepth", XmlPoco.MaxDepth.ToString());
            WriteProperty("leftOverbank", XmlPoco.LeftOverbank.ToString());
            WriteProperty("rightOverbank", XmlPoco.RightOverbank.ToString());
            WriteProperty("mainChannel", XmlPoco.MainChannel.ToString());
            if (XmlPoco.NaturalSectionShape != null)
            {
                WriteFeature("NaturalSectionShape",XmlPoco.NaturalSectionShape);
            }
        }
    }
}
