using System.Collections.Generic;
using System.Xml;

namespace LandXmlLib.Readers.Surfaces;

/// <summary>
///     Reads a &lt;Surfaces&gt; element of a LandXML file into the items of the LandXML project.
/// </summary>
internal class LandXmlSurfacesReader : IBaseObjectReader
{
    private readonly XmlReader _reader;
    private readonly string _elementName;
    private readonly List<object> _projectItems;
    private readonly IReaderValidator _validator;

    internal LandXmlSurfacesReader(XmlReader reader, string elementName, List<object> projectItems,
        IReaderValidator validator)
    {
        _reader = reader;
        _elementName = elementName;
        _projectItems = projectItems;
        _validator = validator;
    }

    public void Read()
    {
        if (_reader.Name == _elementName)
            new SurfacesReader(_reader, _projectItems).ValidatedRead(_validator);
    }
}
