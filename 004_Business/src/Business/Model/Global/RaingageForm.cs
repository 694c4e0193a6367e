/*
 * Rain gage reading forms, numbered 0 to 2 with Intensity first.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public enum RaingageForm
    {
        Intensity = 0,
        Volume,
        Cumulative
    }
}
