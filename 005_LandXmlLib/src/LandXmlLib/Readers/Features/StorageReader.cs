/*
 * Reads a Storage element's depth-reference, surcharge and node-surcharge attributes into a
 * Storage object and stores it on the parent HydraulicNode.
 */
using System;
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

/*
 <Storage name="Junction 40:4 Storage" measureDepthFrom="UnflaggedSumpDepth" surchargeElevation="RimElevation"/>
 */
internal class StorageReader : BaseFeatureReader<Storage, HydraulicNode>
{
    public StorageReader(XmlReader reader, object parentObject) : base(reader, parentObject)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "measureDepthFrom":
                // Both enum attributes use Enum.TryParse, which is case-sensitive here. Text
                // naming no member leaves the enum's zero value, and that value is still assigned.
                Enum.TryParse(propertyValue, out MeasureDepthFrom measureDepthFrom);
                XmlPoco.MeasureDepthFrom = measureDepthFrom;
                break;
            case "surchargeElevation":
                Enum.TryParse(propertyValue, out SurchargeElevation surchargeElevation);
                XmlPoco.SurchargeElevation = surchargeElevation;
                break;
            case "nodeSurchargeElevation":
                // Unlike surchargeElevation, which names an enum member, this attribute is a
                // number parsed with the invariant culture. Non-numeric text throws
                // FormatException.
                XmlPoco.NodeSurchargeElevation = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    /// <summary>
    /// Fills the Storage slot of the HydraulicNode, which is separate from the Outfall slot that
    /// OutfallReader fills.
    /// </summary>
    protected internal override void AssignToParent() =>
        ParentPoco.Storage = XmlPoco;
}
