/*
 * Pairs a free-text date kind with a date, both as LandXML 1.2 attributes for XmlSerializer.
 */
namespace LandXmlLib.LandXMLClasses.Survey.SurveyHeader.SurveyHeaderItems
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class AdministrativeDate
	{

		private string adminDateTypeField;

		private System.DateTime adminDateField;

		[System.Xml.Serialization.XmlAttributeAttribute("adminDateType")]
		public string AdminDateType
		{
			get
			{
				return this.adminDateTypeField;
			}
			set
			{
				this.adminDateTypeField = value;
			}
		}

		/// <summary>
		/// DataType date writes only the calendar date and drops any time of day. As a value type
		/// it is always written, as DateTime.MinValue's date when unset.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="adminDate", DataType="date")]
		public System.DateTime AdminDate
		{
			get
			{
				return this.adminDateField;
			}
			set
			{
				this.adminDateField = value;
			}
		}
	}
}
