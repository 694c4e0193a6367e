/*
 * Groundwater settings linking one subcatchment to an aquifer and a node, with surface elevation,
 * flow coefficients and level values. Egwt is the only parameter held as text.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments
{
    public class Groundwater
    {
        public string Subcat { get; set; }
        public string Aquifer { get; set; }
        public string Node { get; set; }
        public double Esurf { get; set; }
        public double A1 { get; set; }
        public double B1 { get; set; }
        public double A2 { get; set; }
        public double B2 { get; set; }
        public double A3 { get; set; }
        public double Dsw { get; set; }
        public string Egwt { get; set; }
        public double Ebot { get; set; }
        public double Egw { get; set; }
        public double Umc { get; set; }
    }
}
