/*
 * Shared base for catchment routing methods, carrying the pervious curve number and the time of
 * concentration as attributes.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlInclude(typeof(SCSHydrology))]
    [XmlInclude(typeof(UnitHydrograph))]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public abstract class RoutingMethodBase
    {
        [XmlAttribute("perviousCurveNumber")]
        public double PerviousCurveNumber { get; set; }
        [XmlAttribute("timeOfConcentration")]
        public double TimeOfConcentration { get; set; }
    }
}
