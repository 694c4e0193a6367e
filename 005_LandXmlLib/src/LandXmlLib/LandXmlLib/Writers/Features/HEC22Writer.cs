/*
 * Writes the HEC22 inlet feature under the name "HEC22 Inlets", the same key LandXmlFeatureWriter
 * uses to route here.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;
using System;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class HEC22Writer : BaseFeatureWriter<HEC22>
    {
        public HEC22Writer(XmlWriter writer, object xmlPoco) : base(writer, "HEC22 Inlets", xmlPoco)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("Crossfall", XmlPoco.CrossfallName);
            // LongSlope is rounded to two decimals before formatting, for example 1.2345 becomes
            // 1.23.
            WriteProperty("LongSlope", Math.Round(XmlPoco.LongSlope, 2).ToString(CultureInfo.InvariantCulture));
            WriteProperty("HEC22Type", XmlPoco.HEC22Name);
        }
    }
}
