/*
 * Classifies a survey point, for example as monument, control, sideshot or traverse. Only natural
 * boundary needs an XmlEnum mapping, because of its space.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Geometry.Points.Enums
{
    [Serializable]
    [XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
    public enum SurveyPointType
    {
        monument,

        control,

        sideshot,

        boundary,

        [XmlEnum("natural boundary")] naturalboundary,

        traverse,

        reference,

        administrative
    }
}
