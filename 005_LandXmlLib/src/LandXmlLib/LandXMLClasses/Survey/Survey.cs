/*
 * Represents a survey element for XmlSerializer in the LandXML 1.2 namespace and gathers the other
 * survey classes under it. SurveyHeader and Equipment are single child elements, and Items holds
 * instrument, laser, GPS and target setups, observation groups, monuments, points and notes in
 * document order. The remaining properties are attributes. Values pass straight through the
 * properties, with nothing checked or derived.
 */
namespace LandXmlLib.LandXMLClasses.Survey
{
	using LandXmlLib.LandXMLClasses.Enums;
	using LandXmlLib.LandXMLClasses.Geometry.Points;
	using LandXmlLib.LandXMLClasses.Misc;
	using LandXmlLib.LandXMLClasses.Survey.ControlChecks;
	using LandXmlLib.LandXMLClasses.Survey.Equipment;
	using LandXmlLib.LandXMLClasses.Survey.Observation;
	using System.Xml.Serialization;


	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class Survey
	{

		/// <summary>
		/// Written as a child element named SurveyHeader and omitted when null. The type is spelled
		/// SurveyHeader.SurveyHeader because the bare name would resolve to the namespace of the
		/// same name.
		/// </summary>
		private SurveyHeader.SurveyHeader surveyHeaderField;

		/// <summary>
		/// Qualified as Equipment.Equipment for the same reason: a bare Equipment names the
		/// imported namespace.
		/// </summary>
		private Equipment.Equipment equipmentField;

		private object[] itemsField;

		private string descField;

		private System.DateTime dateField;

		private System.DateTime startTimeField;

		private System.DateTime endTimeField;

		private StateType stateField;

		private string horizontalAccuracyField;

		private string verticalAccuracyField;

		public SurveyHeader.SurveyHeader SurveyHeader
		{
			get
			{
				return this.surveyHeaderField;
			}
			set
			{
				this.surveyHeaderField = value;
			}
		}

		public Equipment.Equipment Equipment
		{
			get
			{
				return this.equipmentField;
			}
			set
			{
				this.equipmentField = value;
			}
		}

		/// <summary>
		/// Twelve element names map to twelve types. On write each item's runtime type picks its
		/// element name, so an InstrumentSetup item becomes &lt;InstrumentSetup&gt;, and items of
		/// any other type make serialization throw. Null writes no children.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("CgPoints", typeof(CgPoints))]
		[System.Xml.Serialization.XmlElementAttribute("ControlChecks", typeof(ControlChecks.ControlChecks))]
		[System.Xml.Serialization.XmlElementAttribute("Feature", typeof(LandXmlLib.LandXMLClasses.Feature.Feature))]
		[System.Xml.Serialization.XmlElementAttribute("FieldNote", typeof(LandXmlLib.LandXMLClasses.Misc.FieldNote))]
		[System.Xml.Serialization.XmlElementAttribute("GPSPosition", typeof(LandXmlLib.LandXMLClasses.Survey.GPS.GPSPosition))]
		[System.Xml.Serialization.XmlElementAttribute("GPSSetup", typeof(LandXmlLib.LandXMLClasses.Survey.GPS.GPSSetup))]
		[System.Xml.Serialization.XmlElementAttribute("GPSVector", typeof(LandXmlLib.LandXMLClasses.Survey.GPS.GPSVector))]
		[System.Xml.Serialization.XmlElementAttribute("InstrumentSetup", typeof(InstrumentSetup))]
		[System.Xml.Serialization.XmlElementAttribute("LaserSetup", typeof(LaserSetup))]
		[System.Xml.Serialization.XmlElementAttribute("ObservationGroup", typeof(ObservationGroup))]
		[System.Xml.Serialization.XmlElementAttribute("SurveyMonument", typeof(SurveyMonument))]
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

		[System.Xml.Serialization.XmlAttributeAttribute("desc")]
		public string Desc
		{
			get
			{
				return this.descField;
			}
			set
			{
				this.descField = value;
			}
		}

		/// <summary>
		/// DataType date writes only the calendar part, so any time of day set here is lost on a
		/// round trip.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="date", DataType="date")]
		public System.DateTime Date
		{
			get
			{
				return this.dateField;
			}
			set
			{
				this.dateField = value;
			}
		}

		/// <summary>
		/// StartTime and EndTime have no DataType, so they are written as full xs:dateTime values.
		/// As value types without Specified flags they are always written, as DateTime.MinValue
		/// when unset.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("startTime")]
		public System.DateTime StartTime
		{
			get
			{
				return this.startTimeField;
			}
			set
			{
				this.startTimeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("endTime")]
		public System.DateTime EndTime
		{
			get
			{
				return this.endTimeField;
			}
			set
			{
				this.endTimeField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("state")]
		public StateType State
		{
			get
			{
				return this.stateField;
			}
			set
			{
				this.stateField = value;
			}
		}

		/// <summary>
		/// HorizontalAccuracy and VerticalAccuracy are strings rather than numbers, so any text
		/// passes through unchanged and nothing is parsed.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("horizontalAccuracy")]
		public string HorizontalAccuracy
		{
			get
			{
				return this.horizontalAccuracyField;
			}
			set
			{
				this.horizontalAccuracyField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("verticalAccuracy")]
		public string VerticalAccuracy
		{
			get
			{
				return this.verticalAccuracyField;
			}
			set
			{
				this.verticalAccuracyField = value;
			}
		}
	}
}
