namespace LandXmlLib.Readers;

/// <summary>
/// The non-generic base lets readers be stored and run without knowing their result type.
/// </summary>
internal interface IBaseObjectReader
{
    /// <summary>
    ///     Reads the XML.
    /// </summary>
    void Read();
}

/// <summary>
/// out makes T covariant, so a reader of a derived type fits where one of its base is expected. T
/// needs a parameterless constructor.
/// </summary>
internal interface IBaseObjectReader<out T> : IBaseObjectReader where T : new()
{
    /// <summary>
    ///     Gets the XML poco.
    /// </summary>
    T XmlPoco { get; }
}

/// <summary>
/// TParent is covariant too and limited to reference types.
/// </summary>
internal interface IBaseObjectReader<out T, out TParent> : IBaseObjectReader<T>, IBaseObjectReader where T : new()
    where TParent : class
{
    /// <summary>
    ///     Gets the parent poco.
    /// </summary>
    TParent ParentPoco { get; }
}
