/*
 * Maps an UnsymParaCurve profile item with separate incoming and outgoing lengths and a
 * description.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Geometry.Curves
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]

    public class UnsymetricalParabolicCurve
    {

        /// <summary>
        /// LengthIn and LengthOut are independent doubles. Nothing here requires them to differ or
        /// to be positive, and both are always written.
        /// </summary>
        [XmlAttribute(AttributeName = "lengthIn")]
        public double LengthIn { get; set; }

        [XmlAttribute(AttributeName = "lengthOut")]
        public double LengthOut { get; set; }

        [XmlAttribute(AttributeName = "desc")]
        public string Description { get; set; }
    }
}
