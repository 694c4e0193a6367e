/*
 * Unit systems, with UsCustomary as the zero default value.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public enum UnitType
    {
        UsCustomary = 0,
        Metric = 1
    }
}
