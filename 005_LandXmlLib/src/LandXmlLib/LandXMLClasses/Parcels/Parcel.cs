/*
 * Models a land parcel: an ordered mix of geometry, address, title, exclusion and nested Parcels
 * children, a separate feature list, and attributes for identity, area, closures, setbacks,
 * ownership and strata details. Because a Parcels element can sit inside Items, parcels can hold
 * sub-parcels to any depth. On writing, all Items come first in array order and all Feature
 * elements follow.
 */
namespace LandXmlLib.LandXMLClasses.Parcels
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using LandXmlLib.LandXMLClasses.Parcels.Enums;
    using LandXmlLib.LandXMLClasses.Parcels.LocationAddress;
    using LandXmlLib.LandXMLClasses.Geometry;
    using LandXmlLib.LandXMLClasses.Feature;
    using LandXmlLib.LandXMLClasses.Geometry.Points;

    [Serializable()]
    [DebuggerStepThrough()]
    [XmlType(AnonymousType=true, Namespace="http://www.landxml.org/schema/LandXML-1.2")]
    [XmlRoot(Namespace="http://www.landxml.org/schema/LandXML-1.2", IsNullable=false)]
    public class Parcel {
        /// <summary>
        /// On reading, each item's type comes from its element name; on writing, the name comes
        /// from the runtime type, and any other type throws. The address type is written
        /// LocationAddress.LocationAddress because the bare name refers to the nested namespace
        /// here.
        /// </summary>
        [XmlElement("Center", typeof(PointType))]
        [XmlElement("CoordGeom", typeof(CoordGeom))]
        [XmlElement("Exclusions", typeof(Exclusions))]
        [XmlElement("LocationAddress", typeof(LocationAddress.LocationAddress))]
        [XmlElement("Parcels", typeof(Parcels))]
        [XmlElement("Title", typeof(Title))]
        [XmlElement("VolumeGeom", typeof(VolumeGeom))]
        public object[] Items { get; set; }

        [XmlElement("Feature")]
        public Feature[] Feature { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("oID")]
        public string oID { get; set; }

        /// <summary>
        /// Area, both closures and all three setbacks are doubles and always written, so a parcel
        /// built with only a name gets area="0", dirClosure="0", and so on; the enum state is
        /// likewise always written.
        /// </summary>
        [XmlAttribute("area")]
        public double Area { get; set; }

        [XmlAttribute("desc")]
        public string Description { get; set; }

        [XmlAttribute("dirClosure")]
        public double DirClosure { get; set; }

        [XmlAttribute("distClosure")]
        public double DistClosure { get; set; }

        [XmlAttribute("owner")]
        public string Owner { get; set; }

        [XmlAttribute("parcelType")]
        public string ParcelType { get; set; }

        [XmlAttribute("setbackFront")]
        public double SetbackFront { get; set; }

        [XmlAttribute("setbackRear")]
        public double SetbackRear { get; set; }

        [XmlAttribute("setbackSide")]
        public double SetbackSide { get; set; }

        [XmlAttribute("state")]
        public ParcelStateType State { get; set; }

        [XmlAttribute("taxId")]
        public string TaxId { get; set; }

        [XmlAttribute("class")]
        public string Class { get; set; }

        [XmlAttribute("useOfParcel")]
        public string UseOfParcel { get; set; }

        [XmlAttribute("parcelFormat")]
        public string ParcelFormat { get; set; }

        [XmlAttribute("buildingNo")]
        public string BuildingNo { get; set; }

        [XmlAttribute("buildingLevelNo")]
        public string BuildingLevelNo { get; set; }

        [XmlAttribute("volume")]
        public string Volume { get; set; }

        /// <summary>
        /// This pclRef is a single string, unlike the list-typed pclRef on RoadName.
        /// </summary>
        [XmlAttribute("pclRef")]
        public string PclRef { get; set; }

        [XmlAttribute("lotEntitlements")]
        public string LotEntitlements { get; set; }

        [XmlAttribute("liabilityApportionment")]
        public string LiabilityApportionment { get; set; }
    }
}
