/*
 * Maps the LandXML 1.2 root element for XmlSerializer. The document's top-level sections are kept
 * in one mixed Items array, and the root's attributes map to typed properties. On reading, the
 * serializer picks each entry's type from the element names listed on Items. An element with no
 * matching name is kept as a raw XmlElement through XmlAnyElement, so code that walks Items has to
 * check each entry's type.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class LandXML {
        
        /// <summary>
        /// Entries appear in the order the child elements are read. The array starts as null until
        /// something reads or sets it.
        /// </summary>
        private object[] itemsField;
        
        /// <summary>
        /// DataType date makes the serializer write only the date part, as yyyy-MM-dd, so any time
        /// of day in the value is dropped on output.
        /// </summary>
        private System.DateTime dateField;
        
        /// <summary>
        /// DataType time makes only the time of day part of the attribute, so the date part of this
        /// DateTime is not written.
        /// </summary>
        private System.DateTime timeField;
        
        /// <summary>
        /// A null string is left out of the output rather than written as an empty attribute.
        /// </summary>
        private string versionField;
        
        private string languageField;
        
        /// <summary>
        /// readOnly, date, time and LandXMLId are value types with no DefaultValue or Specified
        /// companion, so all four are always written. readOnly is written as false when it was
        /// never set.
        /// </summary>
        private bool readOnlyField;
        
        /// <summary>
        /// Starts at 1 through the constructor, so a document without LandXMLId reads back as 1,
        /// not 0.
        /// </summary>
        private int landXMLIdField;
        
        /// <summary>
        /// Held as a string, so an integer value of any length is kept as written instead of being
        /// limited to the range of int.
        /// </summary>
        private string crcField;
        
        /// <summary>
        /// The serializer calls this before reading attributes, so the value set here remains
        /// whenever the attribute is absent.
        /// </summary>
        public LandXML() {
            this.LandXMLId = 1;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Alignments", typeof(LandXmlLib.LandXMLClasses.Alignments.Alignments))]
        [System.Xml.Serialization.XmlElementAttribute("Amendment", typeof(LandXmlLib.LandXMLClasses.Amendment.Amendment))]
        [System.Xml.Serialization.XmlElementAttribute("Application", typeof(LandXmlLib.LandXMLClasses.Application.Application))]
        [System.Xml.Serialization.XmlElementAttribute("CgPoints", typeof(LandXmlLib.LandXMLClasses.Geometry.Points.CgPoints))]
        [System.Xml.Serialization.XmlElementAttribute("CoordinateSystem", typeof(LandXmlLib.LandXMLClasses.CoordinateSystem.CoordinateSystem))]
        [System.Xml.Serialization.XmlElementAttribute("FeatureDictionary", typeof(LandXmlLib.LandXMLClasses.FeatureDictionary.FeatureDictionary))]
        [System.Xml.Serialization.XmlElementAttribute("GradeModel", typeof(LandXmlLib.LandXMLClasses.GradeModel.GradeModel))]
        [System.Xml.Serialization.XmlElementAttribute("Monuments", typeof(LandXmlLib.LandXMLClasses.Monuments.Monuments))]
        [System.Xml.Serialization.XmlElementAttribute("Parcels", typeof(LandXmlLib.LandXMLClasses.Parcels.Parcels))]
        [System.Xml.Serialization.XmlElementAttribute("PipeNetworks", typeof(LandXmlLib.LandXMLClasses.PipeNetworks.PipeNetworks))]
        [System.Xml.Serialization.XmlElementAttribute("PlanFeatures", typeof(LandXmlLib.LandXMLClasses.PlanFeatures.PlanFeatures))]
        [System.Xml.Serialization.XmlElementAttribute("Project", typeof(LandXmlLib.LandXMLClasses.Project.Project))]
        [System.Xml.Serialization.XmlElementAttribute("Roadways", typeof(LandXmlLib.LandXMLClasses.Roadways.Roadways))]
        [System.Xml.Serialization.XmlElementAttribute("Surfaces", typeof(LandXmlLib.LandXMLClasses.Surfaces.Surfaces))]
        [System.Xml.Serialization.XmlElementAttribute("Survey", typeof(LandXmlLib.LandXMLClasses.Survey.Survey))]
        [System.Xml.Serialization.XmlElementAttribute("Units", typeof(LandXmlLib.LandXMLClasses.Units.Units))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("date", DataType="date")]
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("time", DataType="time")]
        public System.DateTime Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("version")]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("language")]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("readOnly")]
        public bool ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                this.readOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("LandXMLId")]
        public int LandXMLId {
            get {
                return this.landXMLIdField;
            }
            set {
                this.landXMLIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="crc", DataType="integer")]
        public string Crc {
            get {
                return this.crcField;
            }
            set {
                this.crcField = value;
            }
        }
    }
}
