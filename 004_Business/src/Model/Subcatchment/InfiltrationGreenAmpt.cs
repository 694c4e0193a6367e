/*
 * Green-Ampt infiltration values for a named subcatchment: Psi, Ksat and IMD.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class InfiltrationGreenAmpt : Common.NamedObject
    {
        public double Psi { get; set; }
        public double Ksat { get; set; }
        public double IMD { get; set; }
    }
}
