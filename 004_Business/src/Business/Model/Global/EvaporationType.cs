/*
 * Evaporation data kinds, with Invalid as the zero default value.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public enum EvaporationType
    {
        Invalid = 0,
        Constant,
        Monthly,
        Timeseries
    }
}
