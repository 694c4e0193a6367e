using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class PowerFunctionWriter : BaseFeatureWriter<PowerFunction>
    {
        internal PowerFunctionWriter(XmlWriter writer, object xmlPoco) : base(writer, "PowerFunction", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("coefficient", XmlPoco.Coefficient.ToString());
            WriteProperty("exponent", XmlPoco.Exponent.ToString());
        }
    }
}
