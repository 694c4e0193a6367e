/*
 * Carries three offset values as LandXML 1.2 attributes for XmlSerializer, with no child elements.
 */
namespace LandXmlLib.LandXMLClasses.Survey.Observation
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class OffsetVals
	{

		/// <summary>
		/// All three are doubles without Specified flags. Every instance writes all three
		/// attributes, using 0 for any value not set, and an absent attribute reads back as 0.
		/// </summary>
		private double offsetInOutField;

		private double offsetLeftRightField;

		private double offsetUpDownField;

		[System.Xml.Serialization.XmlAttributeAttribute("offsetInOut")]
		public double OffsetInOut
		{
			get
			{
				return this.offsetInOutField;
			}
			set
			{
				this.offsetInOutField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("offsetLeftRight")]
		public double OffsetLeftRight
		{
			get
			{
				return this.offsetLeftRightField;
			}
			set
			{
				this.offsetLeftRightField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("offsetUpDown")]
		public double OffsetUpDown
		{
			get
			{
				return this.offsetUpDownField;
			}
			set
			{
				this.offsetUpDownField = value;
			}
		}
	}
}
