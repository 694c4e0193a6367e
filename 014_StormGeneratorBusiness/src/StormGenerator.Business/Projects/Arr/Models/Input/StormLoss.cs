/*
 * Holds the initial and continuing storm loss values and a flag for whether the site is arid.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class StormLoss
    {
        public double Initial { get; set; }
        public double Continuing { get; set; }
        public bool IsArid { get; set; }
    }
}
