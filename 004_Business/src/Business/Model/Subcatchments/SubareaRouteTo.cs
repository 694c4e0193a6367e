/*
 * Subarea routing targets, numbered 0 to 2 in declaration order.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public enum SubareaRouteTo
    {
        Impervious =0,
        Pervious,
        Outlet
    }
}
