/*
 * Reads one StepwisePoint element's depth and surfaceArea values into a point object. The class
 * defines no AssignToParent, so placing the point is left to BaseListFeatureReader.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <StepwisePoint depth="0.000" surfaceArea="4.207"/>
 */
internal class StepwisePointReader : BaseListFeatureReader<StepwisePoint>
{
    internal StepwisePointReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "depth":
                // For example, depth="0.250" parses to 0.25 under the invariant culture. Text that
                // is not a number throws FormatException.
                XmlPoco.Depth = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "surfaceArea":
                XmlPoco.SurfaceArea = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }
}
