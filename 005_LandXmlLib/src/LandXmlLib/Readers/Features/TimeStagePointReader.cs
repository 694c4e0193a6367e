/*
 * Reads one TimeStagePoint element's time and stage values into a point object. Adding the point
 * to its parent is left to BaseListFeatureReader.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <TimeStagePoint time="900" stage="0.482"/>
 */
internal class TimeStagePointReader : BaseListFeatureReader<TimeStagePoint>
{
    public TimeStagePointReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "time":
                XmlPoco.Time = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "stage":
                // A leading minus sign is accepted, so stage="-0.130" parses to -0.13 under the
                // invariant culture.
                XmlPoco.Stage = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }
}
