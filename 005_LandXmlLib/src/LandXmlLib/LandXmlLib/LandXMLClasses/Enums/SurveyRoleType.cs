/*
 * Lists the role a surveyed point plays, from measured or calculated to stake-out and control.
 * Multi-word roles serialize with spaces through XmlEnum, so tostakeout is written as to stake
 * out.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum SurveyRoleType
    {
        measured,

        [XmlEnum("to stake out")] tostakeout,

        [XmlEnum("staked out")] stakedout,

        calculated,

        [XmlEnum("assistance point")] assistancepoint,

        [XmlEnum("user entered point")] userenteredpoint,

        [XmlEnum("control point")] controlpoint
    }
}
