/*
 * Builds a Chain object from the attributes of a Chain element and adds it to the parent list.
 * Each recognised attribute is converted and stored on the Chain, and names outside the switch are
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Geometry.Chains;
using LandXmlLib.LandXMLClasses.Survey.Observation;

namespace LandXmlLib.Readers.Geometry;

/// <summary>
/// The parent is an IList&lt;object&gt;, so chains are appended in the order each one finishes
/// reading.
/// </summary>
internal class ChainReader : BaseObjectReader<Chain, IList<object>>
{
    internal ChainReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ObjectName => "Chain";

    protected internal override void AssignToParent()
    {
        ParentPoco.Add(XmlPoco);
    }

    /// <summary>
    /// Names match exactly and case-sensitively. Enum values go through Enum.TryParse, which also
    /// accepts numeric text: state="2" stores the value 2, and text matching no member name stores
    /// the enum's zero value.
    /// </summary>
    protected internal override void ReadAttribute(string attributeName, string attributeValue)
    {
        switch (attributeName)
        {
            case "name":
                XmlPoco.Name = attributeValue;
                break;
            case "desc":
                XmlPoco.Description = attributeValue;
                break;
            case "state":
                Enum.TryParse(attributeValue, out StateType state);
                XmlPoco.State = state;
                break;
            case "code":
                XmlPoco.Code = attributeValue;
                break;
            case "pointGeometry":
                Enum.TryParse(attributeValue, out PointGeometryType pointGeometry);
                XmlPoco.PointGeometry = pointGeometry;
                break;
            case "DTMAttribute":
                Enum.TryParse(attributeValue, out DTMAttributeType type);
                XmlPoco.DTMAttribute = type;
                break;
            // DateTime.Parse follows the current culture and throws FormatException on text it
            // cannot read.
            case "timeStamp":
                XmlPoco.TimeStamp = DateTime.Parse(attributeValue);
                break;
            case "role":
                Enum.TryParse(attributeValue, out SurveyRoleType role);
                XmlPoco.Role = role;
                break;
            // With the invariant culture a comma is a group separator, so "12.5" is twelve and a
            // half on any machine while "12,5" reads as 125.
            case "station":
                XmlPoco.Station = double.Parse(attributeValue, System.Globalization.CultureInfo.InvariantCulture);
                break;
            case "zone":
                XmlPoco.Zone = attributeValue;
                break;
            case "status":
                Enum.TryParse(attributeValue, out ObservationStatusType obs);
                XmlPoco.Status = obs;
                break;
        }
    }
}
