/*
 * Weir kinds, with Invalid as the zero default value.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Links
{
    public enum WeirType
    {
        Invalid = 0,
        Transverse,
        Sideflow, 
        VNotch, 
        Trapezoidal, 
        Rodaway
    }
}
