/*
 * Identifies roadway child element kinds by names that match the element names exactly.
 * IncludeInSchema is false, so schema generation leaves this enum out.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Roadways.Enums
{
    [Serializable]
    [XmlType(IncludeInSchema = false, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum RoadwayItemsType
    {
        BridgeElement,

        Classification,

        CrashData,

        DecisionSightDistance,

        Feature,

        Lanes,

        NoPassingZone,

        PlanFeature,

        Roadside,

        Speeds,

        TrafficVolume
    }
}
