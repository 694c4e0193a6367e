/*
 * Maps a CrossSect element, the section cut at one station, for XmlSerializer. Its surfaces come
 * in two separate arrays: plain CrossSectSurf profiles, and DesignCrossSectSurf shapes built from
 * CrossSectPnt points. Each CrossSect is held in the CrossSect array of CrossSections, and its
 * numeric attributes carry the cut and fill quantities at that station.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Alignments.CrossSections
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace = "http://www.landxml.org/schema/LandXML-1.2", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CrossSection
    {
        /// <summary>
        /// Kept apart from DesignCrossSectSurf, so on save all CrossSectSurf elements come before
        /// all DesignCrossSectSurf elements, whatever order a loaded file had them in.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CrossSectSurf")]
        public CrossSectionSurface[] CrossSectSurf { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("DesignCrossSectSurf")]
        public DesignCrossSectionSurface[] DesignCrossSectSurf { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public Feature.Feature[] Feature { get; set; }

        /// <summary>
        /// The station along the alignment is stored as a double attribute. A section with no sta
        /// attribute loads at 0, as do the area, centroid and volume attributes below.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("sta")]
        public double Sta { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("desc")]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("angleSkew")]
        public double AngleSkew { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("areaCut")]
        public double AreaCut { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("areaFill")]
        public double AreaFill { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("centroidCut")]
        public double CentroidCut { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("centroidFill")]
        public double CentroidFill { get; set; }

        /// <summary>
        /// Kept as free text, unlike the enum-typed attributes elsewhere, so any value loads
        /// without validation.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("sectType")]
        public string SectType { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("volumeCut")]
        public double VolumeCut { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("volumeFill")]
        public double VolumeFill { get; set; }
    }
}
