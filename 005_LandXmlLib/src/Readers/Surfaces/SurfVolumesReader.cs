/*
 * Reads the name, description and calculation method of a SurfVolumes element. The base reader,
 * given ChildName SurfVolume, handles the SurfVolume children.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.Surfaces.SurfVolumes;

namespace LandXmlLib.Readers.Surfaces;

internal class
    SurfVolumesReader : BaseListSurfacesReader<SurfVolumes, LandXmlLib.LandXMLClasses.Surfaces.SurfVolumes.SurfVolume>
{
    internal SurfVolumesReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected override string ChildName => "SurfVolume";
    protected override string ObjectName => "SurfVolumes";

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
            case "surfVolCalcMethod":
                // Enum.TryParse is case-sensitive here, so a value that matches no member name
                // exactly leaves the method at the enum's zero value.
                System.Enum.TryParse(attributeValue, out SurfVolCMethodType type);
                XmlPoco.SurfVolCalcMethod = type;
                break;
        }
    }
}
