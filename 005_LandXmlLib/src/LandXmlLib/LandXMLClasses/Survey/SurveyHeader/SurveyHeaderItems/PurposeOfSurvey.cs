/*
 * Holds a single name attribute for one PurposeOfSurvey element in the LandXML 1.2 namespace; a
 * null Name omits the attribute and leaves an empty element.
 */
namespace LandXmlLib.LandXMLClasses.Survey.SurveyHeader.SurveyHeaderItems
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class PurposeOfSurvey
	{

		private string nameField;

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
	}
}
