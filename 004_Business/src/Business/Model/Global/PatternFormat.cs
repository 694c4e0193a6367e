/*
 * Pattern time bases, with Invalid as the zero default value.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public enum PatternFormat
    {
        Invalid = 0,
        Monthly,
        Daily,
        Hourly,
        Weekend
    }
}
