/*
 * Writes a PressureChangeCoeff feature, the alternative ConduitFactorsWriter picks instead of
 * EnergyLossCoeff, carrying its Ku and B values as invariant-culture properties.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;
using System.Globalization;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class PressureChangeCoeffWriter : BaseFeatureWriter<PressureChangeCoeff>
    {
        internal PressureChangeCoeffWriter(XmlWriter writer, object pressureChangeCoeff) : base(writer, "PressureChangeCoeff", pressureChangeCoeff)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("Ku", XmlPoco.Ku.ToString(CultureInfo.InvariantCulture));
            WriteProperty("B", XmlPoco.B.ToString(CultureInfo.InvariantCulture));
        }
    }
}
