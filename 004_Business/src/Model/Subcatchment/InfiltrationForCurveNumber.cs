/*
 * Curve-number infiltration values for a named subcatchment: curve number, Ksat and dry time.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class InfiltrationForCurveNumber : Common.NamedObject
    {
        public double CurveNo { get; set; }
        public double Ksat { get; set; }
        public double DryTime { get; set; }
        
    }
}
