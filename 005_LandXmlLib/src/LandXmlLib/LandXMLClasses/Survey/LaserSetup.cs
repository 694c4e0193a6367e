/*
 * Holds one laser setup for XmlSerializer in the LandXML 1.2 namespace. Scalar properties become
 * attributes, and Items carries the ordered mix of child elements. The getters and setters only
 * pass the backing fields through, so nothing is checked here.
 */
namespace LandXmlLib.LandXMLClasses.Survey
{
	using LandXmlLib.LandXMLClasses.Feature;
	using LandXmlLib.LandXMLClasses.Geometry.Points;
	using LandXmlLib.LandXMLClasses.Misc;
	using LandXmlLib.LandXMLClasses.Survey.Observation;


	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class LaserSetup
	{

		/// <summary>
		/// Accepts six element kinds, a subset of those InstrumentSetup allows. There is no
		/// ControlChecks or ObservationGroup, so an object of either type in this array makes
		/// serialization throw.
		/// </summary>
		private object[] itemsField;

		private string idField;

		private string stationNameField;

		/// <summary>
		/// Always written because there is no Specified flag; 0 is emitted when the value was never
		/// set.
		/// </summary>
		private double instrumentHeightField;

		/// <summary>
		/// Typed xs:IDREF, so it must equal the id of some other element in the document. Here it
		/// is only a string, and nothing resolves it.
		/// </summary>
		private string laserDetailsIDField;

		/// <summary>
		/// Like the other doubles, it reads back as 0 when the attribute is absent and writes 0
		/// when unset.
		/// </summary>
		private double magDeclinationField;

		[System.Xml.Serialization.XmlElementAttribute("Backsight", typeof(Backsight))]
		[System.Xml.Serialization.XmlElementAttribute("Feature", typeof(Feature))]
		[System.Xml.Serialization.XmlElementAttribute("FieldNote", typeof(FieldNote))]
		[System.Xml.Serialization.XmlElementAttribute("InstrumentPoint", typeof(PointType))]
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

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="laserDetailsID", DataType = "IDREF")]
		public string LaserDetailsId
		{
			get
			{
				return this.laserDetailsIDField;
			}
			set
			{
				this.laserDetailsIDField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("magDeclination")]
		public double MagDeclination
		{
			get
			{
				return this.magDeclinationField;
			}
			set
			{
				this.magDeclinationField = value;
			}
		}
	}
}
