/*
 * Holds one backsight for XmlSerializer in the LandXML 1.2 namespace. BacksightPoint is a single
 * child element, Items holds the Feature and FieldNote children, and the rest are attributes. The
 * properties only store values.
 */
namespace LandXmlLib.LandXMLClasses.Survey.Observation
{
	using LandXmlLib.LandXMLClasses.Feature;
	using LandXmlLib.LandXMLClasses.Geometry.Points;
	using LandXmlLib.LandXMLClasses.Misc;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class Backsight
	{

		/// <summary>
		/// Has no XmlElement attribute, so it is written as a child element named BacksightPoint
		/// and omitted when null.
		/// </summary>
		private PointType backsightPointField;

		/// <summary>
		/// Only Feature and FieldNote may appear, and the two share this array in document order.
		/// </summary>
		private object[] itemsField;

		private string idField;

		/// <summary>
		/// Azimuth, TargetHeight and Circle are plain doubles with no Specified flags. Each is
		/// always written, and a missing one reads back as 0.
		/// </summary>
		private double azimuthField;

		private double targetHeightField;

		private double circleField;

		/// <summary>
		/// An xs:IDREF to another element's id, kept as text only with no link to the referenced
		/// object.
		/// </summary>
		private string setupIDField;

		public PointType BacksightPoint
		{
			get
			{
				return this.backsightPointField;
			}
			set
			{
				this.backsightPointField = value;
			}
		}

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

		[System.Xml.Serialization.XmlAttributeAttribute("azimuth")]
		public double Azimuth
		{
			get
			{
				return this.azimuthField;
			}
			set
			{
				this.azimuthField = value;
			}
		}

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

		[System.Xml.Serialization.XmlAttributeAttribute("circle")]
		public double Circle
		{
			get
			{
				return this.circleField;
			}
			set
			{
				this.circleField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="setupID", DataType = "IDREF")]
		public string SetupId
		{
			get
			{
				return this.setupIDField;
			}
			set
			{
				this.setupIDField = value;
			}
		}
	}
}
