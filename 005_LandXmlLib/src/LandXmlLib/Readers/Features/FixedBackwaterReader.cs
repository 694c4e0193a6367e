/*
 * Fills a FixedBackwater object from its element's attributes and stores it as the item of the
 * parent Outfall.
 */
using System;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <FixedBackwater name="Backwater 1" depthCriterion="YesFromCenterFt" backwater="10.5"/>
 */
internal class FixedBackwaterReader : BaseFeatureReader<FixedBackwater, Outfall>
{
    internal FixedBackwaterReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "depthCriterion":
                // Enum.TryParse matches the text against DepthCriterion member names
                // case-sensitively. When nothing matches, the out value is the enum's zero value,
                // and that value is stored without further check.
                Enum.TryParse(propertyValue, out DepthCriterion depthCriterion);
                XmlPoco.DepthCriterion = depthCriterion;
                break;
            case "backwater":
                // The invariant culture keeps "10.5" read as 10.5 even where the machine's culture
                // uses a comma as the decimal separator. Text that is not a number throws
                // FormatException.
                XmlPoco.Backwater = double.Parse(propertyValue, System.Globalization.CultureInfo.InvariantCulture);
                break;
        }
    }

    /// <summary>
    /// This sets the Outfall's Item, so a later outfall-type element read for the same parent
    /// overwrites it.
    /// </summary>
    protected internal override void AssignToParent() =>
        ParentPoco.Item = XmlPoco;
}
