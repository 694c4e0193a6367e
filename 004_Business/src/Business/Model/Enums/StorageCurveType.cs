/*
 * Storage curve kinds, with TABULAR as the zero default value.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments;

namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public enum StorageCurveOptions
    {
        TABULAR = 0,
        FUNCTIONAL = 1
    }
}
