/*
 * Infiltration groups; CurveNumber is 3, so no member has value 2.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public enum InfiltrationGroup
    {
        Horton = 0,
        GreenAmpt = 1,
        CurveNumber = 3
    }
}
