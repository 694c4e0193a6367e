/*
 * Reads the areaStorage property into a Constant and sets it as the parent Storage's Item.
 */
using System.Globalization;
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Structs.jalrivelStructs;

namespace LandXmlLib.Readers.Features;

class ConstantReader : BaseFeatureReader<Constant, Storage>
{
    public ConstantReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "areaStorage":
                // Parses with the invariant culture, and unparsable text throws FormatException.
                // Any other label is ignored.
                XmlPoco.AreaStorage = double.Parse(propertyValue, CultureInfo.InvariantCulture);
                break;
        }
    }

    protected internal override void AssignToParent()
    {
        ParentPoco.Item = XmlPoco;
    }
}
