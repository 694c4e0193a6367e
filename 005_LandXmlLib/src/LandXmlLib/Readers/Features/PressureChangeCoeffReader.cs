/*
 * Reads a PressureChangeCoeff element's Ku and B values and stores the result as the item of the
 * parent ConduitFactors.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.jalrivelPipes;

namespace LandXmlLib.Readers.Features;

/*
 <PressureChangeCoeff Ku="1.0" B="0.2"/>
 */
internal class PressureChangeCoeffReader : BaseFeatureReader<PressureChangeCoeff, ConduitFactors>
{
    public PressureChangeCoeffReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            // Attribute names are matched exactly, so Ku and B must keep this casing; "ku" or "b"
            // would fall through and be ignored.
            case "Ku":
                XmlPoco.Ku = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
            case "B":
                XmlPoco.B = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    protected internal override void AssignToParent()
    {
        // Overwrites any item already held by the ConduitFactors object.
        ParentPoco.Item = XmlPoco;
    }
}
