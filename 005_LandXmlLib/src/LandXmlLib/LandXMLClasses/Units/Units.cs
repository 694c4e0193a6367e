/*
 * Defines the XmlSerializer mapping for a LandXML 1.2 Units element and its metric variant. Units
 * holds one child object, and that object's runtime type decides whether it is written as an
 * Imperial or a Metric element; on reading, the element name decides which of the two types is
 * created. MetricUnits maps each unit choice to an attribute of the Metric element. When the
 * serializer reads a document it runs the parameterless constructor first, so the four values set
 * there stay in place for any attribute the document leaves out. The other ten unit fields keep
 * their enum's zero value instead.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Units {
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class Units {
        
        /// <summary>
        /// Holds either an ImperialUnits or a MetricUnits instance. No element name is mapped to
        /// any other type, so an object of another type cannot be written by the serializer.
        /// </summary>
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Imperial", typeof(LandXmlLib.LandXMLClasses.Units.ImperialUnits.ImperialUnits))]
        [System.Xml.Serialization.XmlElementAttribute("Metric", typeof(LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricUnits))]
        public object Item {
            get {
                return this.itemField;
            }
            // The setter does not check the type of the value it is given. A value of an unmapped
            // type is only rejected once the object is serialized.
            set {
                this.itemField = value;
            }
        }
    }
}

namespace LandXmlLib.LandXMLClasses.Units.MetricUnits
{
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class MetricUnits {
        
        /// <summary>
        /// Like the other MetricEnum-typed fields below, this one is not set by the constructor. A
        /// document without areaUnit therefore leaves it at the enum's zero value, and nothing
        /// records that the attribute was missing.
        /// </summary>
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricArea areaUnitField;
        
        /// <summary>
        /// These are value-type attributes with no DefaultValue or Specified companion, so
        /// XmlSerializer always writes all fourteen of them. That includes fields that were never
        /// set, which go out as their zero or constructor value.
        /// </summary>
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricLinear linearUnitField;
        
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricVolume volumeUnitField;
        
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricTemperature temperatureUnitField;
        
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricPressure pressureUnitField;
        
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricDiameter diameterUnitField;
        
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricWidth widthUnitField;
        
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricHeight heightUnitField;
        
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricVelocity velocityUnitField;
        
        private LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricFlow flowUnitField;
        
        /// <summary>
        /// The angular and direction units share AngularType, so both accept the same member names.
        /// The constructor starts both at radians.
        /// </summary>
        private LandXmlLib.LandXMLClasses.Units.Types.AngularType angularUnitField;
        
        private LandXmlLib.LandXMLClasses.Units.Types.AngularType directionUnitField;
        
        /// <summary>
        /// LatLongAngularType is a separate enum from AngularType. It starts at decimaldegrees
        /// through the constructor.
        /// </summary>
        private LandXmlLib.LandXMLClasses.Units.Types.LatLongAngularType latLongAngularUnitField;
        
        /// <summary>
        /// Starts at meter through the constructor, so a Metric element with no elevationUnit
        /// attribute reads back as meter.
        /// </summary>
        private LandXmlLib.LandXMLClasses.Units.Types.ElevationType elevationUnitField;
        
        /// <summary>
        /// The serializer runs this before any attribute is read, so these assignments act as
        /// fallbacks for attributes missing from the document. Going through the properties has the
        /// same effect as setting the fields, because the setters only store the value.
        /// </summary>
        public MetricUnits() {
            this.AngularUnit = LandXmlLib.LandXMLClasses.Units.Types.AngularType.radians;
            this.DirectionUnit = LandXmlLib.LandXMLClasses.Units.Types.AngularType.radians;
            this.LatLongAngularUnit = LandXmlLib.LandXMLClasses.Units.Types.LatLongAngularType.decimaldegrees;
            // Example: reading an element that carries only areaUnit gives AngularUnit and
            // DirectionUnit as radians, LatLongAngularUnit as decimaldegrees and ElevationUnit as
            // meter. LinearUnit stays at its zero value.
            this.ElevationUnit = LandXmlLib.LandXMLClasses.Units.Types.ElevationType.meter;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("areaUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricArea AreaUnit {
            get {
                return this.areaUnitField;
            }
            // The setters store any value of the enum type, including an integer cast that names
            // no member. The serializer rejects such a value only when it writes the attribute.
            set {
                this.areaUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("linearUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricLinear LinearUnit {
            get {
                return this.linearUnitField;
            }
            set {
                this.linearUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("volumeUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricVolume VolumeUnit {
            get {
                return this.volumeUnitField;
            }
            set {
                this.volumeUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("temperatureUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricTemperature TemperatureUnit {
            get {
                return this.temperatureUnitField;
            }
            set {
                this.temperatureUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("pressureUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricPressure PressureUnit {
            get {
                return this.pressureUnitField;
            }
            set {
                this.pressureUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("diameterUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricDiameter DiameterUnit {
            get {
                return this.diameterUnitField;
            }
            set {
                this.diameterUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("widthUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricWidth WidthUnit {
            get {
                return this.widthUnitField;
            }
            set {
                this.widthUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("heightUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricHeight HeightUnit {
            get {
                return this.heightUnitField;
            }
            set {
                this.heightUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("velocityUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricVelocity VelocityUnit {
            get {
                return this.velocityUnitField;
            }
            set {
                this.velocityUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("flowUnit")]
        public LandXmlLib.LandXMLClasses.Units.MetricUnits.MetricEnum.MetricFlow FlowUnit {
            get {
                return this.flowUnitField;
            }
            set {
                this.flowUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("angularUnit")]
        public LandXmlLib.LandXMLClasses.Units.Types.AngularType AngularUnit {
            get {
                return this.angularUnitField;
            }
            set {
                this.angularUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("directionUnit")]
        public LandXmlLib.LandXMLClasses.Units.Types.AngularType DirectionUnit {
            get {
                return this.directionUnitField;
            }
            set {
                this.directionUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("latLongAngularUnit")]
        public LandXmlLib.LandXMLClasses.Units.Types.LatLongAngularType LatLongAngularUnit {
            get {
                return this.latLongAngularUnitField;
            }
            set {
                this.latLongAngularUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("elevationUnit")]
        public LandXmlLib.LandXMLClasses.Units.Types.ElevationType ElevationUnit {
            get {
                return this.elevationUnitField;
            }
            set {
                this.elevationUnitField = value;
            }
        }
    }
}
