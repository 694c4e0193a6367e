/*
 * Fills a FreeOutfall object from its DepthCriterion attribute and stores it as the item of the
 * parent Outfall.
 */
using System;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <FreeOutfall name="Free Outfall" DepthCriterion="YesToCenter"/>
 */
internal class FreeOutfallReader : BaseFeatureReader<FreeOutfall, Outfall>
{
    internal FreeOutfallReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "DepthCriterion":
                // The attribute name is matched with a capital D, as in the sample element. The
                // parsed enum is stored, or the enum's zero value when the text names no member.
                Enum.TryParse(propertyValue, out DepthCriterion depthCriterion);
                XmlPoco.DepthCriterion = depthCriterion;
                break;
        }
    }

    /// <summary>
    /// Uses the same Outfall Item slot that FixedBackwaterReader assigns.
    /// </summary>
    protected internal override void AssignToParent() =>
        ParentPoco.Item = XmlPoco;
}
