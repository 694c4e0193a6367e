/*
 * Writes UserTideCoefficients, one of the Outfall boundary options, as a time property followed by
 * the seven coefficients A1 through A7, each formatted with the invariant culture so the output
 * does not depend on regional settings.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class UserTideCoefficientsWriter : BaseFeatureWriter<UserTideCoefficients> 
    {
        public UserTideCoefficientsWriter(XmlWriter writer, object xmlPoco) : base(writer, "UserTideCoefficients", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("time", XmlPoco.Time.ToString(CultureInfo.InvariantCulture));
            // The coefficients go out in fixed A1 to A7 order, one Property element each.
            WriteProperty("A1", XmlPoco.A1.ToString(CultureInfo.InvariantCulture));
            WriteProperty("A2", XmlPoco.A2.ToString(CultureInfo.InvariantCulture));
            WriteProperty("A3", XmlPoco.A3.ToString(CultureInfo.InvariantCulture));
            WriteProperty("A4", XmlPoco.A4.ToString(CultureInfo.InvariantCulture));
            WriteProperty("A5", XmlPoco.A5.ToString(CultureInfo.InvariantCulture));
            WriteProperty("A6", XmlPoco.A6.ToString(CultureInfo.InvariantCulture));
            WriteProperty("A7", XmlPoco.A7.ToString(CultureInfo.InvariantCulture));
        }
    }
}
