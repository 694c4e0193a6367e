/*
 * Lists the categories a grade-model zone can belong to, for XML serialization. Members whose
 * schema value contains spaces or hyphens carry an XmlEnum attribute that gives the exact text
 * written and read. Plain members such as sidewalk or ditch serialize under their own names.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.GradeModel.Zones.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum ZoneCategoryType
    {
        [XmlEnum("road surface")] roadsurface,

        [XmlEnum("road subsurface")] roadsubsurface,

        [XmlEnum("road shoulder")] roadshoulder,

        [XmlEnum("road foreSlope")] roadforeSlope,

        [XmlEnum("road backSlope")] roadbackSlope,

        [XmlEnum("road curb-gutter")] roadcurbgutter,

        [XmlEnum("bridge surface")] bridgesurface,

        [XmlEnum("bridge body")] bridgebody,

        sidewalk,

        ground,

        ditch,

        wall,

        channel,

        [XmlEnum("bike facilities")] bikefacilities,

        [XmlEnum("obstruction offset")] obstructionoffset,

        [XmlEnum("longitudinal barrier")] longitudinalbarrier,

        [XmlEnum("sound barrier")] soundbarrier,

        [XmlEnum("bridge abutment")] bridgeabutment,

        [XmlEnum("vertical pillar")] verticalpillar
    }
}
