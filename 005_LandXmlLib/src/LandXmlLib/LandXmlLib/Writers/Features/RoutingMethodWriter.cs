/*
 * Writes either hydrology routing method under the feature name it is given, since both share
 * RoutingMethodBase with its curve number and time of concentration.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class RoutingMethodWriter : BaseFeatureWriter<RoutingMethodBase>
    {
        /// <summary>
        /// featureName comes from LandXmlFeatureWriter's case label, either SCSHydrology or
        /// UnitHydrograph.
        /// </summary>
        internal RoutingMethodWriter(XmlWriter writer, string featureName, object xmlPoco) : base(writer, featureName, xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("PerviousCurveNumber", XmlPoco.PerviousCurveNumber.ToString(CultureInfo.InvariantCulture));
            WriteProperty("TimeOfConcentration", XmlPoco.TimeOfConcentration.ToString(CultureInfo.InvariantCulture));
        }
    }
}
