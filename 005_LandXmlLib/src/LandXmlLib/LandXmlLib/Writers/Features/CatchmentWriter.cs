/*
 * Writes a Catchment feature: area, slope and width as invariant-culture properties, the routing
 * method value, and a nested routing-method feature.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class CatchmentWriter : BaseFeatureWriter<Catchment>
    {
        public CatchmentWriter(XmlWriter writer, object xmlPoco) : base(writer, "Catchment", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("area", XmlPoco.Area.ToString(CultureInfo.InvariantCulture));
            // impervious is written only when it is non-empty.
            if (!string.IsNullOrEmpty(XmlPoco.Impervious)) { WriteProperty("impervious", XmlPoco.Impervious); }
            WriteProperty("slope", XmlPoco.Slope.ToString(CultureInfo.InvariantCulture));
            WriteProperty("width", XmlPoco.Width.ToString(CultureInfo.InvariantCulture));
            WriteProperty("catchmentRoutingMethod", XmlPoco.CatchmentRoutingMethod.ToString());
            // Only SCSHydrology or UnitHydrograph produce a nested feature; a null RoutingMethod
            // or any other type adds nothing.
            if (XmlPoco.RoutingMethod is SCSHydrology) { WriteFeature("SCSHydrology", XmlPoco.RoutingMethod); }
            else if (XmlPoco.RoutingMethod is UnitHydrograph) { WriteFeature("UnitHydrograph", XmlPoco.RoutingMethod); }
        }
    }
}
