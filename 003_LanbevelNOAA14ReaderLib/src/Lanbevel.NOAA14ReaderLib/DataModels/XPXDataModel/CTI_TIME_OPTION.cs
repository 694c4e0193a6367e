namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public enum CTI_TIME_OPTION
    {
        /// <summary>
        /// These integer values are written into the output, so keep them fixed.
        /// </summary>
        CTI_RAIN_TIME_MIN = 0, /* Time Intervals are specified in minutes */
        CTI_RAIN_TIME_HOUR = 1, /* Time Intervals are specified in hours */

        CTI_RAIN_TIME_MINMEMORY = 2, /* Time Intervals are specified in minutes */
        CTI_RAIN_TIME_HOURMEMORY = 3, /* Time Intervals are specified in hours */

        CTI_RAIN_TIME_OPT_MAX = 4
    }
}
