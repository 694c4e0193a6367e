/*
 * Writes a NaturalChannel's maxDepth, leftOverbank, rightOverbank and mainChannel values as
 * invariant-culture properties, then its section shape.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;
using System.Globalization;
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
            WriteProperty("maxDepth", XmlPoco.MaxDepth.ToString(CultureInfo.InvariantCulture));
            WriteProperty("leftOverbank", XmlPoco.LeftOverbank.ToString(CultureInfo.InvariantCulture));
            WriteProperty("rightOverbank", XmlPoco.RightOverbank.ToString(CultureInfo.InvariantCulture));
            WriteProperty("mainChannel", XmlPoco.MainChannel.ToString(CultureInfo.InvariantCulture));
            // The shape is optional: a null NaturalSectionShape leaves the channel with only its
            // four properties, while a present one nests a NaturalSectionShape feature inside this
            // element.
            if (XmlPoco.NaturalSectionShape != null)
            {
                WriteFeature("NaturalSectionShape",XmlPoco.NaturalSectionShape);
            }
        }
    }
}
