/*
 * Defines the P point element for XmlSerializer. It adds an id attribute to what PointType
 * carries, and it holds X, Y and Z values that the serializer skips.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using LandXmlLib.LandXMLClasses.Geometry.Points;

namespace LandXmlLib.LandXMLClasses.Surfaces.Points
{
    [Serializable]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    public class P : PointType
    {
      
        [XmlAttribute(AttributeName = "id", DataType = "positiveInteger")]
        public string Id { get; set; }
        /// <summary>
        /// X, Y and Z are ignored by the serializer in both directions, so the serializer itself
        /// never fills or writes them; code must set them directly.
        /// </summary>
        [XmlIgnore]
        public double Y { get; set; }
        [XmlIgnore]
        public double X { get; set; }
        [XmlIgnore]
        public double Z { get; set; }

    }
}
