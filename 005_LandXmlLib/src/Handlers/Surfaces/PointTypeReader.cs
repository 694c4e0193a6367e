/*
 * Maps one attribute of a point element onto a PointType. Numeric text becomes doubles, enum text
 * becomes enum values, timestamps become DateTime, and any other name is ignored.
 */
using System;
using System.Globalization;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Geometry.Points;

namespace LandXmlLib.Readers.Geometry;

public static class PointTypeReaderHelper
{
    /// <summary>
    /// Called once per attribute, so a later call for the same name overwrites the earlier value.
    /// The string switch is ordinal and case-sensitive.
    /// </summary>
    public static void ReadFromAttribute(this PointType pointType, string attributeName, string attributeValue)
    {
        switch (attributeName)
        {
            case "desc":
                pointType.Description = attributeValue;
                break;
            case "name":
                pointType.Name = attributeValue;
                break;
            case "code":
                pointType.Code = attributeValue;
                break;
            // Enum.TryParse leaves the enum's zero value when the text matches no member, so a
            // misspelt state resets State instead of failing.
            case "state":
                Enum.TryParse(attributeValue, out StateType state);
                pointType.State = state;
                break;
            // The pntRef attribute is stored under PointNameRef.
            case "pntRef":
                pointType.PointNameRef = attributeValue;
                break;
            case "featureRef":
                pointType.FeatureRef = attributeValue;
                break;
            case "pointGeometry":
                Enum.TryParse(attributeValue, out PointGeometryType pointGeometry);
                pointType.PointGeometry = pointGeometry;
                break;
            case "DTMAttribute":
                Enum.TryParse(attributeValue, out DTMAttributeType type);
                pointType.DTMAttribute = type;
                break;
            case "timeStamp":
                pointType.TimeStamp = DateTime.Parse(attributeValue);
                break;
            case "role":
                Enum.TryParse(attributeValue, out SurveyRoleType role);
                pointType.Role = role;
                break;
            // Both timestamps use DateTime.Parse with the current culture and throw
            // FormatException on unreadable text.
            case "determinedTimeStamp":
                pointType.DeterminedTimeStamp = DateTime.Parse(attributeValue);
                break;
            // Numbers parse with the invariant culture, where ',' is a group separator: "1,5"
            // becomes 15, while "1.5" stays one and a half on every machine.
            case "ellipsoidHeight":
                pointType.EllipsoidHeight = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "latitude":
                pointType.Latitude = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "longitude":
                pointType.Longitude = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "zone":
                pointType.Zone = attributeValue;
                break;
            case "northingStdError":
                pointType.NorthingStdError = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "eastingStdError":
                pointType.EastingStdError = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "elevationStdError":
                pointType.ElevationStdError = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
        }
    }
}
