/*
 * Value mode, printed as its integer (0 to 2) at the end of each rainfall options line.
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public enum CTI_RAINFALL_OPTION
    {
        CTI_OPT_NON_CUMULATIVE,
        CTI_OPT_CUMULATIVE,
        CTI_OPT_MAX
    }
}
