/*
 * Writes a natural channel cross-section: overbank stations, Mannings values for both banks and
 * the centre, its name, then the station points.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class NaturalSectionShapeWriter : BaseFeatureWriter<NaturalSectionShape>
    {
        public NaturalSectionShapeWriter(XmlWriter writer, object xmlPoco) : base(writer, "NaturalSectionShape", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("leftOverbankStation", XmlPoco.LeftOverbankStation.ToString(CultureInfo.InvariantCulture));
            WriteProperty("rightOverbankStation", XmlPoco.RightOverbankStation.ToString(CultureInfo.InvariantCulture));
            WriteProperty("leftOverbankMannings", XmlPoco.LeftOverbankMannings.ToString(CultureInfo.InvariantCulture));
            WriteProperty("rightOverbankMannings", XmlPoco.RightOverbankMannings.ToString(CultureInfo.InvariantCulture));
            WriteProperty("centerChannelMannings", XmlPoco.CenterChannelMannings.ToString(CultureInfo.InvariantCulture));
            WriteProperty("name", XmlPoco.Name);
            // Each DistanceStagePoint becomes its own nested feature in array order; a null array
            // adds none, and unlike the history writers an empty point list still writes the
            // section element.
            WriteFeatures("DistanceStagePoint", XmlPoco.DistanceStagePoint);
        }
    }
}
