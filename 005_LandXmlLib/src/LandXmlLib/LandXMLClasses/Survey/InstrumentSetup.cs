/*
 * Holds one instrument setup that XmlSerializer reads from and writes to LandXML 1.2. The class
 * maps to an element in that namespace. Its scalar properties map to XML attributes, and Items
 * maps to an ordered mix of child elements. Each property only stores and returns its backing
 * field, so this class never checks or converts a value.
 */
namespace LandXmlLib.LandXMLClasses.Survey
{

	using LandXmlLib.LandXMLClasses.Feature;
	using LandXmlLib.LandXMLClasses.Geometry.Points;
	using LandXmlLib.LandXMLClasses.Misc;
	using LandXmlLib.LandXMLClasses.Survey.ControlChecks;
	using LandXmlLib.LandXMLClasses.Survey.Observation;
	using System.Xml.Serialization;
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class InstrumentSetup
	{

		/// <summary>
		/// Child elements in document order. On read the element name picks the type, and on write
		/// the runtime type picks the element name, both by the XmlElement attributes on Items. An
		/// object of any other type makes serialization throw, and null writes no child elements.
		/// </summary>
		private object[] itemsField;

		private string idField;

		private string instrumentDetailsIDField;

		private string stationNameField;

		private double instrumentHeightField;

		private double orientationAzimuthField;

		private double circleAzimuthField;

		private ObservationStatusType statusField;

		/// <summary>
		/// Eight element names map to eight distinct types, so the mapping runs both ways: a
		/// PointType item is written as &lt;InstrumentPoint&gt;, and an &lt;InstrumentPoint&gt;
		/// reads back as PointType.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Backsight", typeof(Backsight))]
		[System.Xml.Serialization.XmlElementAttribute("ControlChecks", typeof(ControlChecks.ControlChecks))]
		[System.Xml.Serialization.XmlElementAttribute("Feature", typeof(Feature))]
		[System.Xml.Serialization.XmlElementAttribute("FieldNote", typeof(FieldNote))]
		[System.Xml.Serialization.XmlElementAttribute("InstrumentPoint", typeof(PointType))]
		[System.Xml.Serialization.XmlElementAttribute("ObservationGroup", typeof(ObservationGroup))]
		[System.Xml.Serialization.XmlElementAttribute("RawObservation", typeof(RawObservationType))]
		[System.Xml.Serialization.XmlElementAttribute("TargetSetup", typeof(TargetSetup))]
		public object[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}

		/// <summary>
		/// DataType ID types this attribute as xs:ID, so the value must be unique in the document,
		/// and IDREF attributes elsewhere point at it. A null Id omits the attribute.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="id", DataType = "ID")]
		public string Id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		/// <summary>
		/// Typed xs:IDREF, so it holds the id of another element in the same document, not the
		/// referenced object; resolving it is left to the caller.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="instrumentDetailsID", DataType = "IDREF")]
		public string InstrumentDetailsId
		{
			get
			{
				return this.instrumentDetailsIDField;
			}
			set
			{
				this.instrumentDetailsIDField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("stationName")]
		public string StationName
		{
			get
			{
				return this.stationNameField;
			}
			set
			{
				this.stationNameField = value;
			}
		}

		/// <summary>
		/// The double attributes here have no matching Specified flag, so they are always written.
		/// An unset value goes out as 0 and a missing attribute reads back as 0, so absent and zero
		/// cannot be told apart.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("instrumentHeight")]
		public double InstrumentHeight
		{
			get
			{
				return this.instrumentHeightField;
			}
			set
			{
				this.instrumentHeightField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("orientationAzimuth")]
		public double OrientationAzimuth
		{
			get
			{
				return this.orientationAzimuthField;
			}
			set
			{
				this.orientationAzimuthField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("circleAzimuth")]
		public double CircleAzimuth
		{
			get
			{
				return this.circleAzimuthField;
			}
			set
			{
				this.circleAzimuthField = value;
			}
		}

		/// <summary>
		/// Written as the enum member's XML name, and attribute text that matches no member makes
		/// deserialization throw. An unset Status holds the enum's default value 0, and that is
		/// what gets written.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("status")]
		public ObservationStatusType Status
		{
			get
			{
				return this.statusField;
			}
			set
			{
				this.statusField = value;
			}
		}
	}

}
