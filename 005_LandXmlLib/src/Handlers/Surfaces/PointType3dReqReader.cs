/*
 * Copies one named attribute value onto a PointType3dReq, converting enums and timestamps; names
 * not listed are ignored.
 */
using System;
using LandXmlLib.LandXMLClasses.Enums;
using LandXmlLib.LandXMLClasses.Geometry.Points;

namespace LandXmlLib.Readers.Geometry;

internal static class PointType3dReqReaderHelper
{
    /// <summary>
    /// Names match exactly and case-sensitively. Enum fields use Enum.TryParse, so unmatched text
    /// gives the enum's zero value rather than an error. A bad timeStamp makes DateTime.Parse throw
    /// FormatException under the current culture.
    /// </summary>
    internal static void ReadFromAttribute(this PointType3dReq req, string attributeName, string attributeValue)
    {
        switch (attributeName)
        {
            case "name":
                req.Name = attributeValue;
                break;
            case "desc":
                req.Desc = attributeValue;
                break;
            case "state":
                Enum.TryParse(attributeValue, out StateType state);
                req.State = state;
                break;
            case "code":
                req.Code = attributeValue;
                break;
            // pntRef and featureRef are stored as raw text, and nothing here resolves them to
            // other objects.
            case "pntRef":
                req.PntRef = attributeValue;
                break;
            case "featureRef":
                req.FeatureRef = attributeValue;
                break;
            case "pointGeometry":
                Enum.TryParse(attributeValue, out PointGeometryType pointGeometry);
                req.PointGeometry = pointGeometry;
                break;
            case "DTMAttribute":
                Enum.TryParse(attributeValue, out DTMAttributeType type);
                req.DTMAttribute = type;
                break;
            case "timeStamp":
                req.TimeStamp = DateTime.Parse(attributeValue);
                break;
            case "role":
                Enum.TryParse(attributeValue, out SurveyRoleType role);
                req.Role = role;
                break;
        }
    }
}
