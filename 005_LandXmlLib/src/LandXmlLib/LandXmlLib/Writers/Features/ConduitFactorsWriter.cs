/*
 * Writes ConduitFactors with its barrel count and inlet type as given strings, followed by at most
 * one loss-coefficient subfeature.
 */
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;
using System.Xml;
namespace LandXmlLib.Writers.Features
{
    internal class ConduitFactorsWriter : BaseFeatureWriter<ConduitFactors>
    {
        internal ConduitFactorsWriter(XmlWriter writer, object conduitFactors) : base(writer, "ConduitFactors", conduitFactors)
        {
        }

        protected override void InnerWrite()
        {
            WriteProperty("numberOfBarrels", XmlPoco.NumberOfBarrels);
            WriteProperty("inletType", XmlPoco.InletType);

            // The runtime type of Item picks EnergyLossCoeff or PressureChangeCoeff; null or other
            // types add nothing.
            if (XmlPoco.Item is EnergyLossCoeff) { WriteFeature("EnergyLossCoeff",XmlPoco.Item);}
            else if (XmlPoco.Item is PressureChangeCoeff) { WriteFeature("PressureChangeCoeff",XmlPoco.Item); }
        }
    }

}
