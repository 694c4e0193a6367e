/*
 * Describes a survey header for XmlSerializer in the LandXML 1.2 namespace. Items holds the
 * header's child elements, such as coordinate system, units, personnel, certificates and notes, in
 * document order, and every other property maps to an attribute. Properties only store and return
 * their backing fields, so no attribute is checked against another; the correction flags and the
 * factors beside them, for example, are written independently. Value-type attributes (the bools,
 * doubles, int, enums and DateTimes) have no Specified flags, so they are always written even when
 * never set.
 */
namespace LandXmlLib.LandXMLClasses.Survey.SurveyHeader
{
	using LandXmlLib.LandXMLClasses.CoordinateSystem;
	using LandXmlLib.LandXMLClasses.Feature;
	using LandXmlLib.LandXMLClasses.Geometry.Points;
	using LandXmlLib.LandXMLClasses.Misc;
	using LandXmlLib.LandXMLClasses.Parcels.LocationAddress;
	using LandXmlLib.LandXMLClasses.Survey.Enums;
	using LandXmlLib.LandXMLClasses.Survey.SurveyHeader.SurveyHeaderItems;
	using LandXmlLib.LandXMLClasses.Units;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class SurveyHeader
	{

		/// <summary>
		/// Twelve element names each map to one type. The runtime type of an item picks its element
		/// name on write, so a PointType item is written as &lt;MapPoint&gt;, and any type outside
		/// the list makes serialization throw. Null writes no children.
		/// </summary>
		private object[] itemsField;

		private string nameField;

		private string descriptionField;

		private PurposeType purposeField;

		private System.DateTime startTimeField;

		private System.DateTime endTimeField;

		private string surveyorField;

		private string surveyorFirmField;

		private string surveyorReferenceField;

		private string surveyorRegistrationField;

		private string surveyPurposeField;

		private SurveyType typeField;

		private string classField;

		private string countyField;

		private bool applyAtmosphericCorrectionField;

		private double pressureField;

		private double temperatureField;

		private bool applySeaLevelCorrectionField;

		private double scaleFactorField;

		private double seaLevelCorrectionFactorField;

		private double combinedFactorField;

		private string jurisdictionField;

		private System.DateTime submissionDateField;

		private string documentStatusField;

		private string surveyFormatField;

		private string surveyStatusField;

		private int communityTitleSchemeNoField;

		private string communityTitleSchemeNameField;

		private bool fieldNoteFlagField;

		private string fieldNoteReferenceField;

		private string fieldReportField;

		[System.Xml.Serialization.XmlElementAttribute("AdministrativeArea", typeof(AdministrativeArea))]
		[System.Xml.Serialization.XmlElementAttribute("AdministrativeDate", typeof(AdministrativeDate))]
		[System.Xml.Serialization.XmlElementAttribute("Annotation", typeof(Annotation))]
		[System.Xml.Serialization.XmlElementAttribute("CoordinateSystem", typeof(LandXmlLib.LandXMLClasses.CoordinateSystem.CoordinateSystem))]
		[System.Xml.Serialization.XmlElementAttribute("Feature", typeof(LandXmlLib.LandXMLClasses.Feature.Feature))]
		[System.Xml.Serialization.XmlElementAttribute("FieldNote", typeof(FieldNote))]
		[System.Xml.Serialization.XmlElementAttribute("HeadOfPower", typeof(HeadOfPower))]
		[System.Xml.Serialization.XmlElementAttribute("MapPoint", typeof(PointType))]
		[System.Xml.Serialization.XmlElementAttribute("Personnel", typeof(Personnel))]
		[System.Xml.Serialization.XmlElementAttribute("PurposeOfSurvey", typeof(PurposeOfSurvey))]
		[System.Xml.Serialization.XmlElementAttribute("SurveyorCertificate", typeof(SurveyorCertificate))]
		[System.Xml.Serialization.XmlElementAttribute("Units", typeof(Units))]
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

		[System.Xml.Serialization.XmlAttributeAttribute("name")]
		public string Name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		/// <summary>
		/// The C# name differs from the XML name: this is the desc attribute. Renaming the property
		/// leaves the XML unchanged, but changing the attribute string breaks reading existing
		/// files.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("desc")]
		public string Description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		/// <summary>
		/// An enum attribute: text that matches no member makes deserialization throw, and an unset
		/// value writes the enum's value 0. It is stored and written separately from the string
		/// SurveyPurpose attribute.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("purpose")]
		public PurposeType Purpose
		{
			get
			{
				return this.purposeField;
			}
			set
			{
				this.purposeField = value;
			}
		}

		/// <summary>
		/// A full xs:dateTime that is always written, as DateTime.MinValue when unset. EndTime is
		/// not checked against StartTime.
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

		/// <summary>
		/// Surveyor, SurveyorFirm, SurveyorReference and SurveyorRegistration are free text, and
		/// each is left out of the output when null.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("surveyor")]
		public string Surveyor
		{
			get
			{
				return this.surveyorField;
			}
			set
			{
				this.surveyorField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("surveyorFirm")]
		public string SurveyorFirm
		{
			get
			{
				return this.surveyorFirmField;
			}
			set
			{
				this.surveyorFirmField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("surveyorReference")]
		public string SurveyorReference
		{
			get
			{
				return this.surveyorReferenceField;
			}
			set
			{
				this.surveyorReferenceField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("surveyorRegistration")]
		public string SurveyorRegistration
		{
			get
			{
				return this.surveyorRegistrationField;
			}
			set
			{
				this.surveyorRegistrationField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("surveyPurpose")]
		public string SurveyPurpose
		{
			get
			{
				return this.surveyPurposeField;
			}
			set
			{
				this.surveyPurposeField = value;
			}
		}

		/// <summary>
		/// An enum attribute named type. Like Purpose, it throws on unknown text when read and
		/// writes value 0 when unset.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("type")]
		public SurveyType Type
		{
			get
			{
				return this.typeField;
			}
			set
			{
				this.typeField = value;
			}
		}

		/// <summary>
		/// Mapped to the attribute named class. Being a string, it accepts any value.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("class")]
		public string Class
		{
			get
			{
				return this.classField;
			}
			set
			{
				this.classField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("county")]
		public string County
		{
			get
			{
				return this.countyField;
			}
			set
			{
				this.countyField = value;
			}
		}

		/// <summary>
		/// The bool attributes are written as true or false and are always present; a missing one
		/// reads back as false.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("applyAtmosphericCorrection")]
		public bool ApplyAtmosphericCorrection
		{
			get
			{
				return this.applyAtmosphericCorrectionField;
			}
			set
			{
				this.applyAtmosphericCorrectionField = value;
			}
		}

		/// <summary>
		/// Pressure and Temperature are stored as given, with no unit attached here. They are
		/// written whether or not ApplyAtmosphericCorrection is true.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("pressure")]
		public double Pressure
		{
			get
			{
				return this.pressureField;
			}
			set
			{
				this.pressureField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("temperature")]
		public double Temperature
		{
			get
			{
				return this.temperatureField;
			}
			set
			{
				this.temperatureField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("applySeaLevelCorrection")]
		public bool ApplySeaLevelCorrection
		{
			get
			{
				return this.applySeaLevelCorrectionField;
			}
			set
			{
				this.applySeaLevelCorrectionField = value;
			}
		}

		/// <summary>
		/// ScaleFactor, SeaLevelCorrectionFactor and CombinedFactor are independent doubles, and
		/// nothing computes CombinedFactor from the other two. Each writes 0 when unset, which
		/// cannot be told apart from an explicit 0.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("scaleFactor")]
		public double ScaleFactor
		{
			get
			{
				return this.scaleFactorField;
			}
			set
			{
				this.scaleFactorField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("seaLevelCorrectionFactor")]
		public double SeaLevelCorrectionFactor
		{
			get
			{
				return this.seaLevelCorrectionFactorField;
			}
			set
			{
				this.seaLevelCorrectionFactorField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("combinedFactor")]
		public double CombinedFactor
		{
			get
			{
				return this.combinedFactorField;
			}
			set
			{
				this.combinedFactorField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("jurisdiction")]
		public string Jurisdiction
		{
			get
			{
				return this.jurisdictionField;
			}
			set
			{
				this.jurisdictionField = value;
			}
		}

		/// <summary>
		/// DataType date keeps only the calendar part, so a time of day is dropped on write. When
		/// unset, DateTime.MinValue's date is written.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="submissionDate", DataType="date")]
		public System.DateTime SubmissionDate
		{
			get
			{
				return this.submissionDateField;
			}
			set
			{
				this.submissionDateField = value;
			}
		}

		/// <summary>
		/// DocumentStatus, SurveyFormat and SurveyStatus are plain strings, so this class enforces
		/// no set of allowed values.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("documentStatus")]
		public string DocumentStatus
		{
			get
			{
				return this.documentStatusField;
			}
			set
			{
				this.documentStatusField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("surveyFormat")]
		public string SurveyFormat
		{
			get
			{
				return this.surveyFormatField;
			}
			set
			{
				this.surveyFormatField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("surveyStatus")]
		public string SurveyStatus
		{
			get
			{
				return this.surveyStatusField;
			}
			set
			{
				this.surveyStatusField = value;
			}
		}

		/// <summary>
		/// An int attribute that is always written; it is 0 both when unset and when absent on
		/// read.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("communityTitleSchemeNo")]
		public int CommunityTitleSchemeNo
		{
			get
			{
				return this.communityTitleSchemeNoField;
			}
			set
			{
				this.communityTitleSchemeNoField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("communityTitleSchemeName")]
		public string CommunityTitleSchemeName
		{
			get
			{
				return this.communityTitleSchemeNameField;
			}
			set
			{
				this.communityTitleSchemeNameField = value;
			}
		}

		/// <summary>
		/// FieldNoteFlag and FieldNoteReference are separate attributes, and setting one neither
		/// sets nor clears the other.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("fieldNoteFlag")]
		public bool FieldNoteFlag
		{
			get
			{
				return this.fieldNoteFlagField;
			}
			set
			{
				this.fieldNoteFlagField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("fieldNoteReference")]
		public string FieldNoteReference
		{
			get
			{
				return this.fieldNoteReferenceField;
			}
			set
			{
				this.fieldNoteReferenceField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("fieldReport")]
		public string FieldReport
		{
			get
			{
				return this.fieldReportField;
			}
			set
			{
				this.fieldReportField = value;
			}
		}
	}
}
