/*
 * Five infiltration methods, numbered 0 to 4 in declaration order.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public enum InfiltrationMethod
    {
        Horton = 0,
        ModifiedHorton = 1,
        GreenAmpt = 2,
        ModifiedGreenAmpt = 3,
        CurveNumber = 4
    }
}
