/*
 * Writes a FreeOutfall outfall condition with a single DepthCriterion property taken from the
 * value's default ToString text.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
namespace LandXmlLib.Writers.Features
{
    internal class FreeOutfallWriter : BaseFeatureWriter<FreeOutfall>
    {
        internal FreeOutfallWriter(XmlWriter writer, object xmlPoco) : base(writer, "FreeOutfall", xmlPoco)
        {
        }

        protected override void InnerWrite() => WriteProperty("DepthCriterion", XmlPoco.DepthCriterion.ToString());

    }
}
