/*
 * Buildup function kinds; Invalid follows Sat and takes value 4.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public enum BuildupFunctionType
    {
        Ext = 0,
        Pow = 1,
        Exp = 2,
        Sat= 3,
        Invalid
    }
}
