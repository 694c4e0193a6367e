/*
 * Reads entrance and exit loss coefficients and places the result in the Item slot of the parent
 * ConduitFactors.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;

namespace LandXmlLib.Readers.Features;

class
    EnergyLossCoeffReader : BaseFeatureReader<EnergyLossCoeff, ConduitFactors>
{
    public EnergyLossCoeffReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            // Parses with the invariant culture: "0.5" is one half on any machine, and non-numeric
            // text throws FormatException.
            case "entranceLoss":
                XmlPoco.EntranceLoss = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "exitLoss":
                XmlPoco.ExitLoss = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    /// <summary>
    /// The assignment replaces any earlier Item on the same ConduitFactors.
    /// </summary>
    protected internal override void AssignToParent()
    {
        ParentPoco.Item = XmlPoco;
    }
}
