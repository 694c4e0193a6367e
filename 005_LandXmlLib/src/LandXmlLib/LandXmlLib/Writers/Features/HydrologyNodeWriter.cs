/*
 * Writes a HydrologyNode whose Catchment array becomes one nested Catchment feature per element; a
 * null array leaves the node element empty.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class HydrologyNodeWriter : BaseFeatureWriter<HydrologyNode>
    {
        public HydrologyNodeWriter(XmlWriter writer, object xmlPoco) : base(writer, "HydrologyNode", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            if (XmlPoco.Catchment != null) { WriteFeatures("Catchment", XmlPoco.Catchment); }
        }
    }
}
