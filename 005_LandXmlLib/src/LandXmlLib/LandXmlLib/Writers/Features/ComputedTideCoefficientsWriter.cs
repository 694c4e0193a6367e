/*
 * Writes ComputedTideCoefficients properties and, when one is present, a nested StageHistory
 * feature.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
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
            WriteProperty("convergenceCriterion", XmlPoco.ConvergenceCriterion.ToString(CultureInfo.InvariantCulture));
            WriteProperty("tidalPeriod", XmlPoco.TidalPeriod.ToString(CultureInfo.InvariantCulture));
            WriteProperty("echoResults", XmlPoco.EchoResults.ToString());
            // StageHistory is nested only if Item is a StageHistory with at least one
            // TimeStagePoint; otherwise the feature ends after its three properties.
            if (XmlPoco.Item is StageHistory sh && sh.TimeStagePoint != null && sh.TimeStagePoint.Length > 0) { WriteFeature("StageHistory", sh); }
        }
    }
}
