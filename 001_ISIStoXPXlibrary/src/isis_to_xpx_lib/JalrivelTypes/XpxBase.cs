namespace isis_to_xpx_lib.JalrivelTypes
{
    /// <summary>
    /// Describes how flow cross section is described within Jalrivel
    /// </summary>
    public enum XpxLinkType
    {
        Circular,
        Rectangular,
        UserDefined,
        Special,
        Trapezoidal,
        PowerFn,
        Natural
    }
}
