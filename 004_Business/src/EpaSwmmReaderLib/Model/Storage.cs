/*
 * Storage node record: elevation and depths, curve type and shape values, and evaporation and
 * seepage parameters.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model
{
    public class Storage : Common.NamedObject
    {
        public double Elevation { get; set; }
        public double YMax { get; set; }
        /// <summary>
        /// Computed on each read rather than stored: Elevation 100 and YMax 4 give 104, and later
        /// changes to either value are reflected.
        /// </summary>
        public double GroundElevation { get { return Elevation + YMax; } }
        public StorageCurveOptions StorageCurveType;
        public double Y0 { get; set; }
        public string Acurve { get; set; }
        public double A1 { get; set; }
        public double A2 { get; set; }
        public double A0 { get; set; }
        public double Fevap { get; set; }
        public double Psi { get; set; }
        public double Ksat { get; set; }
        public double IMD { get; set; }
    }
}
