/*
 * Writes the inlet capacity values and, for HEC22 inlet types, a nested "HEC22 Inlets" feature.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class InletCapacityWriter : BaseFeatureWriter<InletCapacity> 
    {
        public InletCapacityWriter(XmlWriter writer, object xmlPoco) : base(writer, "InletCapacity", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("EfficiencyFactory", XmlPoco.EfficiencyFactory.ToString(CultureInfo.InvariantCulture));
            WriteProperty("MaximumCapacity", XmlPoco.MaximumCapacity.ToString(CultureInfo.InvariantCulture));
            var it = XmlPoco.InletCapacityType;
            // Only HEC22 is handled here; any other InletCapacityType writes no nested feature.
            if (it is HEC22) { WriteFeature("HEC22 Inlets", it); }
        }
    }
}
