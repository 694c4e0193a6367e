/*
 * Maps a CrossSectPnt element: a point inherited from PointType, with a data format and optional
 * references to an alignment, a plan feature or a parcel, each with a station along it.
 */
using System;
using LandXmlLib.LandXMLClasses.Alignments.CrossSections.Enums;
using LandXmlLib.LandXMLClasses.Geometry.Points;
using System.ComponentModel;

namespace LandXmlLib.LandXMLClasses.Alignments.CrossSections
{
    [Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CrossSectionPoint : PointType
    {
        /// <summary>
        /// Sets the same value that DefaultValue names on DataFormat, so an element with no
        /// dataFormat attribute loads as OffsetElevation.
        /// </summary>
        public CrossSectionPoint()
        {
            DataFormat = DataFormatType.OffsetElevation;
        }

        /// <summary>
        /// XmlSerializer leaves out the attribute when DataFormat equals OffsetElevation, and the
        /// constructor restores that value on load. Changing one of the two values without the
        /// other makes such points read back with a different format.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("dataFormat")]
        [DefaultValue(DataFormatType.OffsetElevation)]
        public DataFormatType DataFormat { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("alignRef")]
        public string AlignRef { get; set; }

        /// <summary>
        /// The station doubles have no Specified flag. Each is written even when its reference
        /// string is null and the string's attribute is omitted, and each reads as 0 when absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("alignRefStation")]
        public double AlignRefStation { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("planFeatureRef")]
        public string PlanFeatureRef { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("planFeatureRefStation")]
        public double PlanFeatureRefStation { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("parcelRef")]
        public string ParcelRef { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("parcelRefStation")]
        public double ParcelRefStation { get; set; }
    }
}
