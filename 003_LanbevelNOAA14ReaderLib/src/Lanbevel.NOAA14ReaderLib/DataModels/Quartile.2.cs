/*
 * Selects which rainfall set to export. NoQuartile has the highest value, so the converter's
 * export loop stops on reaching it.
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels
{
    public enum Quartile
    {
        Q1 = 1,
        Q2 = 2,
        Q3 = 3,
        Q4 = 4,
        NoQuartile = 5
    }
}
