/*
 * Lists the materials a grade-model zone can be made of, for XML serialization. XmlEnum maps the
 * three pavement grades to hyphenated schema names and metal grate to a spaced one. The value
 * other covers materials outside the list.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.GradeModel.Zones.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum ZoneMaterialType
    {
        [XmlEnum("pavement-high-type")] pavementhightype,

        [XmlEnum("pavement-intermediate-type")] pavementintermediatetype,

        [XmlEnum("pavement-low-type")] pavementlowtype,

        soil,

        concrete,

        stone,

        riprap,

        turf,

        gravel,

        paved,

        metal,

        [XmlEnum("metal grate")] metalgrate,

        composite,

        timber,

        other
    }
}
