/*
 * Lists the catchment routing methods. SWMMRunoff is written as SWMM Runoff in XML, and the others
 * keep their names.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum CatchmentRoutingMethod
    {
        [XmlEnum("SWMM Runoff")] SWMMRunoff,

        SCS,

        SBUH
    }
}
