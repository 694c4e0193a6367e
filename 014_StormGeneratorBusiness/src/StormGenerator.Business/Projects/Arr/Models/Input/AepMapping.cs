/*
 * Holds one row of equivalent AEP expressions: events per year, percentage chance and 1-in-X
 * years, all set once in the constructor.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class AepMapping
    {
        public double EY { get; }
        public double AepPercentage { get; }
        public double Aep1inX { get; }

        public AepMapping(double ey, double aepPercentage, double aep1inX)
        {
            EY = ey;
            AepPercentage = aepPercentage;
            Aep1inX = aep1inX;
        }
    }
}
