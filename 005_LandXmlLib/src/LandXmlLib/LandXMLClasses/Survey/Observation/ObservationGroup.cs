/*
 * Models an observation group for XmlSerializer in the LandXML 1.2 namespace. TargetPoint is an
 * optional child element, Items carries an ordered mix of observation, backsight and note
 * elements, and the remaining properties become attributes. SetupId and TargetSetupId are IDREFs
 * that name other elements by id. The class itself only stores the values.
 */
namespace LandXmlLib.LandXMLClasses.Survey.Observation
{
	using LandXmlLib.LandXMLClasses.Feature;
	using LandXmlLib.LandXMLClasses.Geometry.Points;
	using LandXmlLib.LandXMLClasses.Misc;
	using LandXmlLib.LandXMLClasses.Survey.Enums;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
	public partial class ObservationGroup
	{

		/// <summary>
		/// Has no XmlElement attribute, so it is written as a child named TargetPoint and left out
		/// when null.
		/// </summary>
		private PointType targetPointField;

		/// <summary>
		/// Eight element names, each tied to its own type. On write the item's runtime type picks
		/// the element name, so a ReducedObservation item becomes &lt;ReducedObservation&gt;, and
		/// any type not in the list makes serialization throw.
		/// </summary>
		private object[] itemsField;

		private string idField;

		private PurposeType purposeField;

		private string setupIDField;

		private string targetSetupIDField;

		private string setIDField;

		private string[] coordGeomRefsField;

		private string alignRefField;

		private string alignStationNameField;

		private double alignOffsetField;

		public PointType TargetPoint
		{
			get
			{
				return this.targetPointField;
			}
			set
			{
				this.targetPointField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute("Backsight", typeof(Backsight))]
		[System.Xml.Serialization.XmlElementAttribute("Feature", typeof(Feature))]
		[System.Xml.Serialization.XmlElementAttribute("FieldNote", typeof(FieldNote))]
		[System.Xml.Serialization.XmlElementAttribute("RawObservation", typeof(RawObservationType))]
		[System.Xml.Serialization.XmlElementAttribute("RedHorizontalPosition", typeof(RedHorizontalPosition))]
		[System.Xml.Serialization.XmlElementAttribute("RedVerticalObservation", typeof(RedVerticalObservation))]
		[System.Xml.Serialization.XmlElementAttribute("ReducedArcObservation", typeof(ReducedArcObservation))]
		[System.Xml.Serialization.XmlElementAttribute("ReducedObservation", typeof(ReducedObservation))]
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
		/// SetupId and TargetSetupId are typed xs:IDREF, so each must match an id elsewhere in the
		/// document; only the string is kept.
		/// </summary>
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

		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="targetSetupID", DataType = "IDREF")]
		public string TargetSetupId
		{
			get
			{
				return this.targetSetupIDField;
			}
			set
			{
				this.targetSetupIDField = value;
			}
		}

		/// <summary>
		/// Unlike the two IDREFs above, this is plain text with no ID typing, so the serializer
		/// mapping implies no uniqueness or reference rule for it.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("setID")]
		public string SetId
		{
			get
			{
				return this.setIDField;
			}
			set
			{
				this.setIDField = value;
			}
		}

		/// <summary>
		/// An array mapped to an attribute is written as one whitespace-separated list: {"a", "b"}
		/// becomes coordGeomRefs="a b". On read the text is split on whitespace, so an entry that
		/// contains a space comes back as two entries.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("coordGeomRefs")]
		public string[] CoordGeomRefs
		{
			get
			{
				return this.coordGeomRefsField;
			}
			set
			{
				this.coordGeomRefsField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("alignRef")]
		public string AlignRef
		{
			get
			{
				return this.alignRefField;
			}
			set
			{
				this.alignRefField = value;
			}
		}

		[System.Xml.Serialization.XmlAttributeAttribute("alignStationName")]
		public string AlignStationName
		{
			get
			{
				return this.alignStationNameField;
			}
			set
			{
				this.alignStationNameField = value;
			}
		}

		/// <summary>
		/// Always written, as 0 when unset, and read as 0 when the attribute is absent.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("alignOffset")]
		public double AlignOffset
		{
			get
			{
				return this.alignOffsetField;
			}
			set
			{
				this.alignOffsetField = value;
			}
		}
	}
}
