/*
 * Washoff function kinds, with Invalid as the zero default value.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public enum WashoffFunctionType
    {
        Invalid =0,
        Exp,
        Rc,
        Emc
    }
}
