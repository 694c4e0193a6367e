using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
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
            WriteProperty("time", XmlPoco.Time.ToString());
            WriteProperty("A1", XmlPoco.A1.ToString());
            WriteProperty("A2", XmlPoco.A2.ToString());
            WriteProperty("A3", XmlPoco.A3.ToString());
            WriteProperty("A4", XmlPoco.A4.ToString());
            WriteProperty("A5", XmlPoco.A5.ToString());
            WriteProperty("A6", XmlPoco.A6.ToString());
            WriteProperty("A7", XmlPoco.A7.ToString());
        }
    }
}
