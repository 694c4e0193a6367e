/*
 * Writes an Outfall with its tideGate value and at most one nested boundary-condition feature,
 * chosen from Item's runtime type.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class OutfallWriter : BaseFeatureWriter<Outfall>
    {
        public OutfallWriter(XmlWriter writer, object xmlPoco) : base(writer, "Outfall", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("tideGate", XmlPoco.TideGate.ToString());
            // Item is tested against seven types in order and the first match names the nested
            // feature; a null Item or any other type leaves only the tideGate property. The
            // FlowHistory and UserRatingCurve writers may still omit their element when they have
            // no points.
            if (XmlPoco.Item != null)
            {
                if (XmlPoco.Item is FreeOutfall) { WriteFeature("FreeOutfall", XmlPoco.Item); }
                else if (XmlPoco.Item is FixedBackwater) { WriteFeature("FixedBackwater", XmlPoco.Item); }
                else if (XmlPoco.Item is UserTideCoefficients) { WriteFeature("UserTideCoefficients", XmlPoco.Item); }
                else if (XmlPoco.Item is ComputedTideCoefficients) { WriteFeature("ComputedTideCoefficients", XmlPoco.Item); }
                else if (XmlPoco.Item is UserStageHistory) { WriteFeature("UserStageHistory", XmlPoco.Item); }
                else if (XmlPoco.Item is FlowHistory) { WriteFeature("FlowHistory", XmlPoco.Item); }
                else if (XmlPoco.Item is UserRatingCurve) { WriteFeature("UserRatingCurve", XmlPoco.Item); }
            }
        }
    }
}
