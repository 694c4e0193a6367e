/*
 * Lists the unit choices for an imperial unit set as XML attributes, each backed by an enum
 * property.
 */
namespace LandXmlLib.LandXMLClasses.Units.ImperialUnits
{
	using LandXmlLib.LandXMLClasses.Units.Types;
	using System.Xml.Serialization;
	using LandXmlLib.LandXMLClasses.Units.ImperialUnits.ImperialEnum;


	public partial class ImperialUnits
	{
		/// <summary>
		/// XmlSerializer builds the object through this constructor, so any of these four
		/// attributes missing from the XML keeps the default set here. Missing imperial-specific
		/// attributes take their enum's value 0. Angular and direction units start as radians,
		/// latitude and longitude as decimal degrees, and elevation as meter.
		/// </summary>
		public ImperialUnits()
		{
			this.AngularUnit = AngularType.radians;
			this.DirectionUnit = AngularType.radians;
			this.LatLongAngularUnit = LatLongAngularType.decimaldegrees;
			this.ElevationUnit = ElevationType.meter;
		}

		/// <summary>
		/// These auto-properties have no Specified flags, so every enum is always written, and a
		/// fresh instance writes its defaults even when nothing was set.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute("areaUnit")]
		public ImperialArea AreaUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("linearUnit")]
		public ImperialLinear LinearUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("volumeUnit")]
		public ImperialVolume VolumeUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("temperatureUnit")]
		public ImperialTemperature TemperatureUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("pressureUnit")]
		public ImperialPressure PressureUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("diameterUnit")]
		public ImperialDiameter DiameterUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("widthUnit")]
		public ImperialWidth WidthUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("heightUnit")]
		public ImperialHeight HeightUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("velocityUnit")]
		public ImperialVelocity VelocityUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("flowUnit")]
		public ImperialFlow FlowUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("angularUnit")]
		public AngularType AngularUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("directionUnit")]
		public AngularType DirectionUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("latLongAngularUnit")]
		public LatLongAngularType LatLongAngularUnit { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("elevationUnit")]
		public ElevationType ElevationUnit { get; set; }
	}
}
