/*
 * Transect line kinds, with Invalid as the zero default value.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public enum TransectLineType
    {
        Invalid = 0,
        NC,
        X1,
        GR
    }
}
