using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    /// <summary>
    /// Type of roadway surface associated with a Rodavway weir, used in computign weir flows
    /// [WEIRS] Tag for each roadway surface:
    /// [WEIRS]Weir Name Pave Cd Inflow Depth Flow Depth Gravel Cd Inflow Depth Flow Depth Traffic
    /// </summary>
    public enum WeirRoadwaySufaceType
    {
        /// <summary>
        /// Paved and Gravel match the two surface tags, and an unassigned value is Invalid.
        /// </summary>
        Invalid = 0,
        Paved =1 ,
        Gravel = 2,
    }
}
