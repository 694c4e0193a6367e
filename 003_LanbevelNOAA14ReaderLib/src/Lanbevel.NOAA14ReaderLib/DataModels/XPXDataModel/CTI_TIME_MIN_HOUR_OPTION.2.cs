/*
 * RainfallWriter writes the int value, selecting whether times are in minutes (0) or hours (1).
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public enum CTI_TIME_MIN_HOUR_OPTION
    {
        // R_KTIMEC
        CTI_MINS = 0,
        CTI_HOURS = 1
    }
}
