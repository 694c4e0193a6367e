/*
 * Quartile tags. NoQuartile marks lines read before any heading, and Q1 to Q4 cast to 1 to 4 in
 * names.
 */
namespace Lanbevel.NOAA14ReaderLib.DataModels
{
    public enum Quartile
    {
        NoQuartile,
        Q1,
        Q2,
        Q3,
        Q4
    }
}
