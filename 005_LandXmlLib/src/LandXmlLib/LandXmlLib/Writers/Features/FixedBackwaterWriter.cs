/*
 * Writes a FixedBackwater outfall condition, chosen by OutfallWriter when Item has that type;
 * depthCriterion uses the value's default ToString and backwater uses the invariant culture.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
namespace LandXmlLib.Writers.Features
{
    internal class FixedBackwaterWriter : BaseFeatureWriter<FixedBackwater>
    {

        internal FixedBackwaterWriter(XmlWriter writer, object xmlPoco) : base(writer, "FixedBackwater", xmlPoco)
        {
        }


        protected override void InnerWrite()
        {
            WriteProperty("depthCriterion", XmlPoco.DepthCriterion.ToString());
            WriteProperty("backwater", XmlPoco.Backwater.ToString(CultureInfo.InvariantCulture));
        }
    }
}
