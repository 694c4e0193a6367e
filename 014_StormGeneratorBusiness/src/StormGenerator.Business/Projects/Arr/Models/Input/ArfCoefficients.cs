/*
 * Holds the nine coefficients used for areal reduction factors. They can be set all at once by
 * position or one at a time by name.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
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

        /// <summary>
        /// Assigns the parameters in order, a through i to A through I.
        /// </summary>
        public void Set(double a, double b, double c, double d, double e, double f, double g, double h, double i)
        {
            A = a;
            B = b;
            C = c;
            D = d;
            E = e;
            F = f;
            G = g;
            H = h;
            I = i;
        }

        /// <summary>
        /// Upper-cases the name before matching, so "b" sets B. An unrecognised name is ignored
        /// without error, and a null name throws.
        /// </summary>
        public void Set(string coefficientName, double value)
        {
            switch (coefficientName.ToUpper())
            {
                case "A":
                    A = value;
                    break;
                case "B":
                    B = value;
                    break;
                case "C":
                    C = value;
                    break;
                case "D":
                    D = value;
                    break;
                case "E":
                    E = value;
                    break;
                case "F":
                    F = value;
                    break;
                case "G":
                    G = value;
                    break;
                case "H":
                    H = value;
                    break;
                case "I":
                    I = value;
                    break;
            }
        }
    }
}
