/*
 * RainfallWriter writes the int value, selecting whether times are a per-step interval (0) or a
 * total time (1).
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public enum CTI_TIME_OPTION
    {
        // R_HOFF
        CTI_TIME_INTERVAL = 0,
        CTI_TOTAL_TIME = 1
    }
}
