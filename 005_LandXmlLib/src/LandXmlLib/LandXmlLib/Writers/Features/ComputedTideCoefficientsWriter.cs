using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class ComputedTideCoefficientsWriter : BaseFeatureWriter<ComputedTideCoefficients>
    {
        internal ComputedTideCoefficientsWriter(XmlWriter writer, object xmlPoco) : base(writer, "ComputedTideCoefficients", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("convergenceCriterion", XmlPoco.ConvergenceCriterion.ToString());
            WriteProperty("tidalPeriod", XmlPoco.TidalPeriod.ToString());
            WriteProperty("echoResults", XmlPoco.EchoResults.ToString());
            if (XmlPoco.Item is StageHistory sh && sh.TimeStagePoint != null && sh.TimeStagePoint.Length > 0) { WriteFeature("StageHistory", sh); }
        }
    }
}
