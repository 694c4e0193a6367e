/*
 * Reads stage and x properties into a DistanceStagePoint and appends it to the parent list, so
 * points keep the order in which their features appear.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;

namespace LandXmlLib.Readers.Features;

class
    DistanceStagePointReader : BaseListFeatureReader<DistanceStagePoint>
{
    public DistanceStagePointReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            // Both values parse with the invariant culture; other labels are ignored.
            case "stage":
                XmlPoco.Stage = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "x":
                XmlPoco.X = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }
}
