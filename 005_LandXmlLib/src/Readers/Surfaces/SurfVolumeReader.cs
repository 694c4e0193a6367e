/*
 * Reads a SurfVolume element's attributes into a SurfVolume and hands it to its parent through the
 * base reader. These attributes are the names of the two compared surfaces and the cut, fill and
 * total volumes.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.SurfVolumes;

namespace LandXmlLib.Readers.Surfaces;

internal class SurfVolumeReader : BaseListSurfacesReader<SurfVolume>
{
    protected override string ObjectName => "SurfVolume";

    internal SurfVolumeReader(XmlReader reader, object parentObject) : base(reader, parentObject)
    {
    }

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
            // surfBase and surfCompare are kept as surface names; nothing here looks them up.
            case "surfBase":
                XmlPoco.SurfBase = attributeValue;
                break;
            case "surfCompare":
                XmlPoco.SurfCompare = attributeValue;
                break;
            // Volumes parse with the invariant culture, where a comma is a group separator, so
            // "1,250.5" reads as 1250.5.
            case "volCut":
                XmlPoco.VolCut = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "volFill":
                XmlPoco.VolFill = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
            case "volTotal":
                XmlPoco.VolTotal = double.Parse(attributeValue, CultureInfo.InvariantCulture);
                break;
        }
    }
}
