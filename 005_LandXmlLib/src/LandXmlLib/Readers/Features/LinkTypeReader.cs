/*
 * Reads a LinkType element and writes the parsed integer directly onto the parent Pipe, so this
 * reader builds no object of its own.
 */
using System.Xml;
using LandXmlLib.LandXMLClasses.PipeNetworks.Pipes;

namespace LandXmlLib.Readers.Features;

/*
    <LinkType value="3"/>
 */
internal class LinkTypeReader : BaseFeatureReader<object, Pipe>
{
    public LinkTypeReader(XmlReader reader, object parentPoco) : base(reader, parentPoco)
    {
    }

    protected internal override void ReadAttribute(string propertyName, string propertyValue)
    {
        switch (propertyName)
        {
            case "Value":
                // int.Parse is called without a culture argument, so it uses the current culture.
                // Text that is not an integer throws FormatException.
                ParentPoco.LinkType = int.Parse(propertyValue);
                break;
        }
    }
}
