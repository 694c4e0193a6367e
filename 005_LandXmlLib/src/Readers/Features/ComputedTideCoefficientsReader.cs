/*
 * Reads tide coefficient properties of a feature and stores the result in the parent Outfall's
 * Item.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

class ComputedTideCoefficientsReader : BaseFeatureReader<ComputedTideCoefficients, Outfall>
{
    public ComputedTideCoefficientsReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "convergenceCriterion":
                XmlPoco.ConvergenceCriterion = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "tidalPeriod":
                XmlPoco.TidalPeriod = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "echoResults":
                // bool.Parse accepts only "true" or "false" in any letter case, with surrounding
                // whitespace; "1" or "yes" throws FormatException.
                XmlPoco.EchoResults = bool.Parse(propertyValue);
                break;
        }
    }

    /// <summary>
    /// Item is a single slot, so a second such feature under the same outfall replaces the first.
    /// </summary>
    protected internal override void AssignToParent()
    {
        ParentPoco.Item = XmlPoco;
    }
}
