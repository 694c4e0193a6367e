/*
 * Reads a PowerFunction element's coefficient and exponent and stores the result as the item of
 * the parent Storage.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <PowerFunction name="Junction 37:4 Storage" coefficient="1.25" exponent="0.77"/>
 */
internal class PowerFunctionReader : BaseFeatureReader<PowerFunction, Storage>
{
    public PowerFunctionReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "coefficient":
                // Both values parse with the invariant culture: the sample gives coefficient 1.25
                // and exponent 0.77. Text that is not a number throws FormatException.
                XmlPoco.Coefficient = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "exponent":
                XmlPoco.Exponent = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    /// <summary>
    /// StepwiseLinearReader sets the same Storage Item slot, so a Storage holds whichever of the
    /// two was assigned last.
    /// </summary>
    protected internal override void AssignToParent() =>
        ParentPoco.Item = XmlPoco;
}
