using System.Xml;

namespace LandXmlLib.Readers;

internal abstract class BaseObjectReader<T, TParent> : IBaseObjectReader<T, TParent> where T : new()
    where TParent : class
{
    protected BaseObjectReader(XmlReader reader, object parentPoco)
    {
        Reader = reader;
        ParentPoco = parentPoco as TParent;
        XmlPoco = new T();
    }

    protected XmlReader Reader { get; }

    /// <summary>
    ///     Gets the XML poco.
    /// </summary>
    public T XmlPoco { get; }

    /// <summary>
    ///     Gets the parent poco.
    /// </summary>
    public TParent ParentPoco { get; }

    /// <summary>
    ///     Gets the name of the element this reader stops at.
    /// </summary>
    protected abstract string ObjectName { get; }

    /// <summary>
    ///     Reads the element the reader stands on: its attributes, its children up to its end element, then hands
    ///     the poco to the parent.
    /// </summary>
    public void Read()
    {
        ReadAllAttributes();
        if (!Reader.IsEmptyElement)
        {
            while (Reader.Read())
            {
                if (Reader.NodeType == XmlNodeType.EndElement && Reader.Name == ObjectName)
                    break;
                if (Reader.NodeType == XmlNodeType.Element && InnerRead())
                    break;
                if (Reader.NodeType == XmlNodeType.Text)
                    ReadText(Reader.Value);
            }
        }

        AssignToParent();
    }

    /// <summary>
    ///     Reads a child element; returns true when nothing more can be read.
    /// </summary>
    protected internal virtual bool InnerRead() => ReadElement();

    protected internal bool ReadElement()
    {
        ReadChildElement();
        return Reader.EOF;
    }

    /// <summary>
    ///     Reads the child element the reader stands on; by default it is passed over up to its end element.
    /// </summary>
    protected internal virtual void ReadChildElement() => SkipElement();

    protected void SkipElement()
    {
        if (Reader.NodeType != XmlNodeType.Element || Reader.IsEmptyElement)
            return;
        var depth = Reader.Depth;
        while (Reader.Read() && !(Reader.NodeType == XmlNodeType.EndElement && Reader.Depth == depth))
        {
        }
    }

    protected internal virtual void ReadAllAttributes()
    {
        while (Reader.MoveToNextAttribute())
        {
            ReadAttribute(Reader.Name, Reader.Value);
        }

        Reader.MoveToElement();
    }

    protected internal virtual void ReadAttribute(string attributeName, string attributeValue)
    {
    }

    /// <summary>
    ///     Reads the text content of the element.
    /// </summary>
    protected internal virtual void ReadText(string text)
    {
    }

    protected internal virtual void AssignToParent()
    {
    }
}
