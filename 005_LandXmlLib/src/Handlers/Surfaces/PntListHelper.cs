/*
 * When the reader sits on a PntList2D or PntList3D node, reports the list's kind and passes its
 * text to a setter, leaving the reader on the closing tag.
 */
using System;
using System.Xml;
using LandXmlLib.LandXMLClasses.Geometry.Points.Enums;

namespace LandXmlLib.Readers.Geometry;

public static class PntListHelper
{
    public static void ReadPointListFromElement(this XmlReader reader, Action<string> pointListSetter,
        Action<PointDType>? pointListTypeSetter = null)
    {
        if (reader.Name == "PntList2D" || reader.Name == "PntList3D")
        {
            var isReading = true;
            // On an opening tag the name must parse as a PointDType member; if it does not,
            // nothing is read.
            if (reader.NodeType == XmlNodeType.Element)
            {
                if (System.Enum.TryParse(reader.Name, out PointDType pTyp))
                    pointListTypeSetter?.Invoke(pTyp);
                else
                    isReading = false;
            }

            if (!isReading)
                return;

            // Each text node is passed on in turn, and the loop stops at the first end tag.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Text)
                    pointListSetter(reader.Value);
                else if (reader.NodeType == XmlNodeType.EndElement)
                    break;
            }
        }
    }
}
