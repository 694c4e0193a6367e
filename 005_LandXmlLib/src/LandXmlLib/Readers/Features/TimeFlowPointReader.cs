/*
 * Reads one TimeFlowPoint element's time and flow values into a point object. Adding the point to
 * its parent is left to BaseListFeatureReader.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <TimeFlowPoint time="900" flow="0.164"/>
 */
internal class TimeFlowPointReader : BaseListFeatureReader<TimeFlowPoint>
{
    public TimeFlowPointReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "time":
                // With the invariant culture, time="900" becomes 900.0 and flow="0.164" becomes
                // 0.164. Other attributes fall through the switch unused.
                XmlPoco.Time = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "flow":
                XmlPoco.Flow = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }
}
