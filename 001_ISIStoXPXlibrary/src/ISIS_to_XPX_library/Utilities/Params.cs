namespace isis_to_xpx_lib.Utilities
{
    /// <summary>
    /// Shared constants and tuning values for parsing and conversion.
    /// </summary>
    public static class Params
    {
        #region Params

        /// <summary>
        /// Space and tab.
        /// </summary>
        public static readonly char[] FieldCharSeparators = { '\x20', '\x09' };

        // Fixed-width text files
        //
        //  A field is the smallest meaningful numeric variable (between seperators) in an Isis flatfile (which is really a fixed width text file).
        //  There are three lines included per banked line for formatting:
        //  1. Header text        : Isis names
        //  2. Description text   : English
        //  3. Units text         : SI units and the source (if applicable)
        public const int FieldWidthNumeric = 10;
        /// <summary>
        /// Label fields are 12 characters wide, numeric fields 10.
        /// </summary>
        public const int FieldWidthLabels = 12;

        /// <summary>
        /// Marks absent values. Funcs compares against it within Tolerance, and Coord uses it for
        /// unknown points.
        /// </summary>
        public static double DummyValue = -123456;
        public static double InitialMinValue = 1000000;
        /// <summary>
        /// Must stay below InitialMinValue, because static initialisers run in textual order;
        /// placed above, it would read 0.
        /// </summary>
        public static double InitialMaxValue = -InitialMinValue;
        /// <summary>
        /// Used by every ApproxEqual comparison.
        /// </summary>
        public static double Tolerance = 0.000001;

        //  Cross-section glass walls..........................
        // IsisRiverSection units can be added where the left or right bank does not intersect with soffit of a conduit
        //  If selected, then creates a vertical wall (of a specified thickness & height) on 
        //  the left/right bank of the river section at the chainage where the unexpected soffit intersection occurs.
        public const bool GlassWallsForRivers = false;

        public const double CrossSectionGlassWallHeight = 3.0;
        public const double CrossSectionGlassWallChainageStep = 0.01;

        //  Duplicated nodes...................................
        // Isis typically duplicates nodes at section transitions (e.g. River Section to Circular)
        //  SU_X and EML_X nodes are thus duplicated at some location, e.g. SU_1, SU_2
        //  This uses the gis coordinates from the original Isis SU_ node or EML node
        //  If missing, it moves the coordinates North/East for the duplicate
        public static double DuplicateShiftEast = 10;
        /// <summary>
        /// These are static and writable, unlike the const settings.
        /// </summary>
        public static double DuplicateShiftNorth = 0;

        //  Deactivated River Sections.........................
        public const bool DeleteDeactivatedRiverRows = true;

        //.....................Natural Section Settings
        public const bool NaturalSection_WriteDeep = false;

        public const bool NaturalSection_ChainageWeightedMannings = true;

        #endregion Params
    }
}
