/*
 * Curve categories; Invalid is zero, and the rest count up from 1 to 10.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public enum CurveType
    {
        Invalid =0,
        Storage,
        Shape,
        Diversion,
        Tidal,
        Pump1,
        Pump2,
        Pump3,
        Pump4,
        Rating,
        Control
    }
}
