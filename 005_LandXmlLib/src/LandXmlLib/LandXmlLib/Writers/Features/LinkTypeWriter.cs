/*
 * Writes the LinkType of a Pipe as a single Value property, using its default ToString text.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class LinkTypeWriter : BaseFeatureWriter<Pipe>
    {
        public LinkTypeWriter(XmlWriter writer, object xmlPoco) : base(writer, "LinkType", xmlPoco)
        {
        }

        protected override void InnerWrite() => WriteProperty("Value", XmlPoco.LinkType.ToString());

    }
}
