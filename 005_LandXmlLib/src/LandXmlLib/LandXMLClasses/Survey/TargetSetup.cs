/*
 * Holds one target setup for XmlSerializer in the LandXML 1.2 namespace. Feature and FieldNote
 * children go in Items and the rest are attributes, and values are stored without checks.
 */
namespace LandXmlLib.LandXMLClasses.Survey
{
	using LandXmlLib.LandXMLClasses.Feature;
	using LandXmlLib.LandXMLClasses.Misc;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class TargetSetup
	{

		private object[] itemsField;

		private string idField;

		private double targetHeightField;

		private double edmTargetVertOffsetField;

		private double prismConstantField;

		[System.Xml.Serialization.XmlElementAttribute("Feature", typeof(Feature))]
		[System.Xml.Serialization.XmlElementAttribute("FieldNote", typeof(FieldNote))]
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
		/// Typed xs:ID. IDREF attributes such as ObservationGroup's targetSetupID carry this value,
		/// so changing it means changing those references too.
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
		/// TargetHeight, EdmTargetVertOffset and PrismConstant have no Specified flags, so all
		/// three are always written, as 0 when unset.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("targetHeight")]
		public double TargetHeight
		{
			get
			{
				return this.targetHeightField;
			}
			set
			{
				this.targetHeightField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("edmTargetVertOffset")]
		public double EdmTargetVertOffset
		{
			get
			{
				return this.edmTargetVertOffsetField;
			}
			set
			{
				this.edmTargetVertOffsetField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("prismConstant")]
		public double PrismConstant
		{
			get
			{
				return this.prismConstantField;
			}
			set
			{
				this.prismConstantField = value;
			}
		}
	}
}
