/*
 * Rain gage data sources: Timeseries is the zero default, File is 1.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public enum RaingageDataFormat
    {
        Timeseries = 0,
        File
    }
}
