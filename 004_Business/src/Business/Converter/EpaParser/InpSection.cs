/*
 * Lists the bracketed section headings of an input file in their expected order. Only Title is
 * given a value, so the others count up from 0 in declaration order, and inserting a member shifts
 * every later value.
 */
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser
{
    /// <summary>
    /// All possible sections  in an input file, in the order they should appear
    /// </summary>
    public enum InpSection
    {
        Title = 0,

        Options,
        Report,
        Files,

        Raingages, 
        Evaporation, 
        Temperature,
        Adjustments,



        Subcatchments,
        Subareas,
        Infiltration,

        LidControls,
        LidUsage,

        Aquifers,
        Groundwater,
        Gwf,

        Snowpacks,

        Junctions,
        Outfalls,
        Dividers,
        Storage,

        Conduits,
        Pumps,
        Orifices,
        Weirs,
        Outlets,

        Xsections,
        Transects,

        Losses,

        Controls,

        Pollutants,
        Landuses,
        Coverages,
        Loadings,
        Buildup,
        Washoff,
        Treatment,

        Inflows,
        Dwf,
        Rdii,
        Hydrographs,

        Curves,
        Timeseries,
        Patterns,

        Map, 
        Polygons,
        Coordinates,
        Vertices,
        Labels,
        Symbols,
        Backdrop,
        /// <summary>
        /// NotSupported comes after every real section and takes the value 51.
        /// </summary>
        NotSupported
    }
}
