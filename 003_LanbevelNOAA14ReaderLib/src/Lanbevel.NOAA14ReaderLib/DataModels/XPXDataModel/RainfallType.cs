/*
 * Record type codes, printed as integers 0 to 5 in the rainfall options line; records default to
 * the first.
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public enum RAINFALL_TYPE
    {
        CTI_RTYPE_RAINFALL,
        CTI_RTYPE_EVAP,
        CTI_RTYPE_AIREVAP,
        CTI_RTYPE_WATEREVAP,
        CTI_RTYPE_FIXED,
        CTI_RTYPE_MAX
    }
}
