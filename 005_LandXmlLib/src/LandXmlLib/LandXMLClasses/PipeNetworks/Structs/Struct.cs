/*
 * XmlSerializer mapping for one LandXML Struct: a Center point, one structure-shape element,
 * inverts, flow data, rim and sump elevations, and hydrology and hydraulic nodes that exist only
 * in code.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.PipeNetworks.Structs
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class Struct
    {
        [XmlElement("Center")]
        public LandXmlLib.LandXMLClasses.Geometry.Points.Center Center { get; set; }
        /// <summary>
        /// Item's runtime type picks the element name; RectStruct maps to the RectangularStruct
        /// class.
        /// </summary>
        [XmlElement("CircStruct", typeof(StructTypes.CircularStruct))]
        [XmlElement("Connection", typeof(StructTypes.Connection))]
        [XmlElement("InletStruct", typeof(StructTypes.InletStruct))]
        [XmlElement("OutletStruct", typeof(StructTypes.OutletStruct))]
        [XmlElement("RectStruct", typeof(Enums.RectangularStruct))]
        public object Item { get; set; }
        /// <summary>
        /// ItemElementName is XmlIgnore and Item has no XmlChoiceIdentifier, so the serializer
        /// neither reads nor sets this value.
        /// </summary>
        [XmlIgnore]
        public Enums.StructItemsType ItemElementName { get; set; }
        /// <summary>
        /// Invert children sit directly under Struct, and their number is not limited here.
        /// </summary>
        [XmlElement("Invert")]
        public Invert[] Invert { get; set; }
        [XmlElement("StructFlow")]
        public StructFlow StructFlow { get; set; }
        /// <summary>
        /// HydrologyNode and HydraulicNode are XmlIgnore, so they are null after reading until code
        /// sets them.
        /// </summary>
        [XmlIgnore]
        public jalrivelStructs.HydrologyNode HydrologyNode { get; set; }
        [XmlIgnore]
        public jalrivelStructs.HydraulicNode HydraulicNode { get; set; }
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
        [XmlAttribute("state")]
        public LandXmlLib.LandXMLClasses.Enums.StateType State { get; set; }
        /// <summary>
        /// elevRim and elevSump are always written and read as 0 when absent.
        /// </summary>
        [XmlAttribute("elevRim")]
        public double ElevRim { get; set; }
        [XmlAttribute("elevSump")]
        public double ElevSump { get; set; }
        [XmlAttribute("oID")]
        public string oID { get; set; }
    }
}
