using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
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
            WriteProperty("EfficiencyFactory", XmlPoco.EfficiencyFactory.ToString());
            WriteProperty("MaximumCapacity", XmlPoco.MaximumCapacity.ToString());
            var it = XmlPoco.InletCapacityType;
            if (it is HEC22) { WriteFeature("HEC22 Inlets", it); }
        }
    }
}
