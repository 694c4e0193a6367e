/*
 * Writes an EnergyLossCoeff feature, reached from ConduitFactorsWriter when its Item has that
 * type, holding entrance and exit loss values formatted with the invariant culture.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class EnergyLossCoeffWriter : BaseFeatureWriter<EnergyLossCoeff>
    {

        internal EnergyLossCoeffWriter(XmlWriter writer, object energyLossCoeff) : base(writer, "EnergyLossCoeff", energyLossCoeff)
        {
        }

        protected override void InnerWrite()
        {

            WriteProperty("entranceLoss", XmlPoco.EntranceLoss.ToString(CultureInfo.InvariantCulture));
            WriteProperty("exitLoss", XmlPoco.ExitLoss.ToString(CultureInfo.InvariantCulture));
        }
    }
}
