/*
 * Names the kind of pipe network as sanitary, storm or water, with other as the remaining choice.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum PipeNetworkType
    {
        sanitary,

        storm,

        water,

        other
    }
}
