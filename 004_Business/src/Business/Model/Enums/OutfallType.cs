/*
 * Outfall types; FREE and NORMAL share value 1 and compare equal.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public enum OutfallType
    {
        FREE = 1,
        NORMAL = 1, 
        FIXED = 2,
        TIMESERIES = 5,
        TIDAL = 6

    }

    
}
