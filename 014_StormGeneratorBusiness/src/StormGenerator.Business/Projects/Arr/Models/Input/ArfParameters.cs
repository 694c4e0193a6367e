/*
 * Pairs a zone name with a coefficient set that is created with the object and can only be changed
 * in place.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class ArfParameters
    {
        public ArfCoefficients Coefficients { get; }
        public string Zone { get; set; }

        public ArfParameters()
        {
            Coefficients = new ArfCoefficients();
        }
    }
}
