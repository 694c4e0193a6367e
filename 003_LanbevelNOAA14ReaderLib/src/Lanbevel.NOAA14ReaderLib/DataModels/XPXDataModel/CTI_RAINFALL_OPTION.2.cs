/*
 * RainfallWriter casts these to int, so intensity, absolute depth or cumulative is written as 0, 1
 * or 2.
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public enum CTI_RAINFALL_OPTION
    {
        //  R_KPREPC
        CTI_OPT_INTENSITY = 0,
        CTI_OPT_ABSOLUTE_DEPTH = 1,
        CTI_OPT_CUMULATIVE = 2
    }
}
