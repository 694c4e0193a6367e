/*
 * Per-unit basis for buildup: CurbLength 0, Area 1, Default 2.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public enum BuildupPerUnit
    {
        CurbLength = 0,
        Area = 1,
        Default =2
    }
}
