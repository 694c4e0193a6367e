/*
 * RainfallWriter casts these to int. The numbers 0 to 4 run from a constant time interval to
 * loading a file.
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel
{
    public enum RAINFALL_TYPE
    {
        //  R_KTYPE
        CONSTANT_TIME_INTERVAL = 0,
        VARIABLE_TIME_INTERVAL = 1,
        TIPPING_BUCKET = 2,
        USER_DEFINED_FILE = 3,
        LOAD_FILE = 4,
    }
}
