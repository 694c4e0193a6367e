/*
 * Describes a catchment for XmlSerializer: area, slope, width and an imperviousness value as
 * attributes, plus one routing-method child whose element name follows its concrete type.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Catchment
    {
        /// <summary>
        /// Reading an SCSHydrology or UnitHydrograph element creates that subtype; writing picks
        /// the element name from the runtime type of the value.
        /// </summary>
        [XmlElement("SCSHydrology", typeof(SCSHydrology))]
        [XmlElement("UnitHydrograph", typeof(UnitHydrograph))]
        public RoutingMethodBase RoutingMethod { get; set; }
        [XmlAttribute("area")]
        public double Area { get; set; }
        [XmlAttribute("impervious")]
        public string Impervious { get; set; }
        [XmlAttribute("slope")]
        public double Slope { get; set; }
        [XmlAttribute("width")]
        public double Width { get; set; }
        [XmlAttribute("catchmentRoutingMethod")]
        public CatchmentRoutingMethod CatchmentRoutingMethod { get; set; }
    }
}
