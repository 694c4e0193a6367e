/*
 * Lists the physical forms a monument's beacon can take, serialized to and from XML. XmlEnum maps
 * names that have spaces in the schema, such as marine beacon or no beacon. The values other and
 * unknown serve as catch-alls.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Monuments.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum BeaconType
    {
        cairn,

        chimney,

        [XmlEnum("large quadripod")] largequadripod,

        lighthouse,

        [XmlEnum("marine beacon")] marinebeacon,

        mast,

        [XmlEnum("mast with targets")] mastwithtargets,

        [XmlEnum("no beacon")] nobeacon,

        other,

        pillar,

        post,

        [XmlEnum("small quadripod")] smallquadripod,

        tower,

        tripod,

        unknown
    }
}
