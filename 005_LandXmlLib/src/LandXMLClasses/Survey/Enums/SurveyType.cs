/*
 * Lists how survey data was obtained: compiled, computed or surveyed.
 */
using System;
using System.Xml.Serialization;

namespace LandXmlLib.LandXMLClasses.Survey.Enums;

[Serializable]
[XmlType(Namespace = "http://www.landxml.org/schema/LandXML-1.2")]
public enum SurveyType
{
    compiled,
    computed,
    surveyed
}
