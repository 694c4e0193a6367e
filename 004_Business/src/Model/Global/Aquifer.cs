/*
 * Plain record of one aquifer: its name and numeric parameters, with Epat held as text. It has no
 * behaviour of its own.
 */
namespace Lanbevel.EpaSwmmReaderLib.Business.Model.Global
{
    public class Aquifer
    {
        public string Name { get; set; }
        public double Por { get; set; }
        public double WP { get; set; }
        public double FC { get; set; }
        public double Ks { get; set; }
        public double Kslp { get; set; }
        public double Tslp { get; set; }

        public double ETu { get; set; }
        public double ETs { get; set; }
        public double Seep { get; set; }
        public double Ebot { get; set; }
        public double Egw { get; set; }
        public double Umc { get; set; }
        public string Epat { get; set; }
    }
}
