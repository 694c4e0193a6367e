/*
 * Reads HEC22 inlet properties and stores them as the InletCapacityType of the parent
 * InletCapacity.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

class HEC22Reader : BaseFeatureReader<HEC22, InletCapacity>
{
    public HEC22Reader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
        // Labels are capitalised and matched case-sensitively. Crossfall and HEC22Type stay text,
        // and LongSlope parses with the invariant culture.
        switch (attributeName)
        {
            case "Crossfall":
                XmlPoco.CrossfallName = attributeValue;
                break;
            case "LongSlope":
                XmlPoco.LongSlope = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "HEC22Type":
                XmlPoco.HEC22Name = attributeValue;
                break;
        }
    }

    /// <summary>
    /// Replaces any earlier value, so only one HEC22 feature per inlet capacity is kept.
    /// </summary>
    protected internal override void AssignToParent()
    {
        ParentPoco.InletCapacityType = XmlPoco;
    }
}
