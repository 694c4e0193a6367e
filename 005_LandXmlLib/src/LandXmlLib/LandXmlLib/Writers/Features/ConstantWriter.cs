/*
 * Writes a Constant storage feature holding a single areaStorage property, formatted with the
 * invariant culture so the decimal separator is a period.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class ConstantWriter : BaseFeatureWriter<Constant>
    {
        public ConstantWriter(XmlWriter writer, object xmlPoco) : base(writer, "Constant", xmlPoco)
        {
        }

        protected override void InnerWrite() => WriteProperty("areaStorage", XmlPoco.AreaStorage.ToString(CultureInfo.InvariantCulture));
    }
}
