/*
 * Writes a HydraulicNode as a container whose nested Outfall, Storage and InletCapacity features
 * each appear only when that member is non-null, in that fixed order.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class HydraulicNodeWriter : BaseFeatureWriter<HydraulicNode>
    {
        internal HydraulicNodeWriter(XmlWriter writer, object xmlPoco) : base(writer, "HydraulicNode", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            if (XmlPoco.Outfall != null) { WriteFeature("Outfall", XmlPoco.Outfall); }
            if (XmlPoco.Storage != null) { WriteFeature("Storage", XmlPoco.Storage); }
            if (XmlPoco.InletCapacity != null) { WriteFeature("InletCapacity", XmlPoco.InletCapacity); }
        }

    }
}
