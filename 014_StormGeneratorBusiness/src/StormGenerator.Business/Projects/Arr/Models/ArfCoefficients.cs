/*
 * Nine double coefficients with public setters and no behaviour; each is zero until set. Arfs
 * holds one set of them as LongDurationCoefficients.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public class ArfCoefficients
    {
        public double A { get; set; }
        public double B { get; set; }
        public double C { get; set; }
        public double D { get; set; }
        public double E { get; set; }
        public double F { get; set; }
        public double G { get; set; }
        public double H { get; set; }
        public double I { get; set; }
    }
}
