/*
 * Writes a Storage node with its depth reference and surcharge values, then at most one nested
 * storage relation chosen by Item's type.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class StorageWriter : BaseFeatureWriter<Storage>
    {
        public StorageWriter(XmlWriter writer, object xmlPoco) : base(writer, "Storage", xmlPoco)
        {
        }
        protected override void InnerWrite()
        {
            WriteProperty("measureDepthFrom", XmlPoco.MeasureDepthFrom.ToString());
            WriteProperty("surchargeElevation", XmlPoco.SurchargeElevation.ToString());
            WriteProperty("nodeSurchargeElevation", XmlPoco.NodeSurchargeElevation.ToString(CultureInfo.InvariantCulture));
            // Item is matched as StepwiseLinear, PowerFunction or Constant, in that order; null or
            // any other type adds no nested feature.
            if (XmlPoco.Item is StepwiseLinear) { WriteFeature("StepwiseLinear", XmlPoco.Item); }
            else if (XmlPoco.Item is PowerFunction) { WriteFeature("PowerFunction", XmlPoco.Item); }
            else if (XmlPoco.Item is Constant) { WriteFeature("Constant", XmlPoco.Item); }
        }

    }

}
