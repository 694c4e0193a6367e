namespace isis_to_xpx_lib.IsisUnits
{
    /// <summary>
    /// Identifies the method gis coordinates have been attributed to the node
    /// </summary>
    public enum IsisGisSource
    {
        /// <summary>
        /// Order matters: AddRow compares with &lt;, so any source declared after XsCoordinates is
        /// kept rather than replaced by cross-section coordinates.
        /// </summary>
        None,
        IxyFile,
        DatGisDataSection,
        XsCoordinates,
        GxyFile,
        ArtificiallyManipulated
    }

    /// <summary>
    /// Identifies the different types of Isis node
    /// </summary>
    public enum IsisNodeType
    {
        RiverSection,
        CircularConduit,
        RectangularConduit,
        CulvertInlet,
        CulvertOutlet,
        Replicate,
        SkipThis
    }
}
