/*
 * Writes a PowerFunction storage relation, chosen by StorageWriter when its Item has that type, as
 * coefficient and exponent properties in invariant-culture form.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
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
            WriteProperty("coefficient", XmlPoco.Coefficient.ToString(CultureInfo.InvariantCulture));
            WriteProperty("exponent", XmlPoco.Exponent.ToString(CultureInfo.InvariantCulture));
        }
    }
}
