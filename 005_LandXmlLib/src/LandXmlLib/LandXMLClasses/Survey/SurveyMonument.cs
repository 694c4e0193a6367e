/*
 * Describes a survey monument for XmlSerializer in the LandXML 1.2 namespace. Feature children are
 * its only elements, and everything else is an attribute. Most attributes are strings, so no value
 * set is enforced, while the two dates are always written.
 */
namespace LandXmlLib.LandXMLClasses.Survey
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class SurveyMonument
	{

		/// <summary>
		/// Typed as Feature.Feature because the property is also named Feature, and inside this
		/// class that name would otherwise resolve to the property.
		/// </summary>
		private Feature.Feature[] featureField;

		private string mntRefField;

		private string purposeField;

		private string stateField;

		private string adoptedSurveyField;

		private string disturbedMonumentField;

		private System.DateTime disturbedDateField;

		private string disturbedAnnotationField;

		private string replacedMonumentField;

		private System.DateTime replacedDateField;

		private string replacedAnnotationField;

		/// <summary>
		/// XmlElement on an array writes each entry as a sibling &lt;Feature&gt; with no wrapper
		/// element, so a null or empty array writes nothing.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Feature")]
		public Feature.Feature[] Feature
		{
			get
			{
				return this.featureField;
			}
			set
			{
				this.featureField = value;
			}
		}

		/// <summary>
		/// A plain string rather than an IDREF-typed attribute, so the mapping implies no reference
		/// check on its value.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("mntRef")]
		public string MntRef
		{
			get
			{
				return this.mntRefField;
			}
			set
			{
				this.mntRefField = value;
			}
		}

		/// <summary>
		/// Purpose and State are strings here, unlike the enum-typed purpose and state attributes
		/// on other survey classes, so any text round-trips unchanged.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("purpose")]
		public string Purpose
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

		[System.Xml.Serialization.XmlAttributeAttribute("state")]
		public string State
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

		[System.Xml.Serialization.XmlAttributeAttribute("adoptedSurvey")]
		public string AdoptedSurvey
		{
			get
			{
				return this.adoptedSurveyField;
			}
			set
			{
				this.adoptedSurveyField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("disturbedMonument")]
		public string DisturbedMonument
		{
			get
			{
				return this.disturbedMonumentField;
			}
			set
			{
				this.disturbedMonumentField = value;
			}
		}

		/// <summary>
		/// DisturbedDate and ReplacedDate use DataType date, so only the calendar part is kept. As
		/// value types they are written even when no disturbance or replacement was recorded, as
		/// DateTime.MinValue's date.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="disturbedDate", DataType="date")]
		public System.DateTime DisturbedDate
		{
			get
			{
				return this.disturbedDateField;
			}
			set
			{
				this.disturbedDateField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("disturbedAnnotation")]
		public string DisturbedAnnotation
		{
			get
			{
				return this.disturbedAnnotationField;
			}
			set
			{
				this.disturbedAnnotationField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("replacedMonument")]
		public string ReplacedMonument
		{
			get
			{
				return this.replacedMonumentField;
			}
			set
			{
				this.replacedMonumentField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="replacedDate", DataType="date")]
		public System.DateTime ReplacedDate
		{
			get
			{
				return this.replacedDateField;
			}
			set
			{
				this.replacedDateField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("replacedAnnotation")]
		public string ReplacedAnnotation
		{
			get
			{
				return this.replacedAnnotationField;
			}
			set
			{
				this.replacedAnnotationField = value;
			}
		}
	}
}
