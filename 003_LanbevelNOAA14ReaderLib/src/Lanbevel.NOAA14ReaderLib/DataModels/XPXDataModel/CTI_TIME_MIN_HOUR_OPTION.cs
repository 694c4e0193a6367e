/*
 * Time unit option, printed as its integer (0 to 2) in each rainfall's options line.
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public enum CTI_TIME_MIN_HOUR_OPTION
    {
        CTI_OPT_MIN,
        CTI_OPT_HOUR,
        CTI_OPT_UNDEFINED
    }
}
