/*
 * Sets what a depth is measured from, the spill crest or the node invert. Both values are written
 * with a space through XmlEnum.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum MeasureDepthFrom
    {
        [XmlEnum("Spill Crest")] SpillCrest,

        [XmlEnum("Node Invert")] NodeInvert
    }
}
