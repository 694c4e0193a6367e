/*
 * Immutable pair of initial and continuing loss values with an arid flag. Name is built from both
 * values; for example, 15 and 2.5 give "ARR I=15,C=2.5" under a culture that uses a point as the
 * decimal separator.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models
{
    public class InitialContinuingLoss
    {
        public double InitialLoss { get; }

        public double ContinuingLoss { get; }

        public string Name => $"ARR I={InitialLoss},C={ContinuingLoss}";
        public bool IsArid { get; }

        public InitialContinuingLoss(double initial, double continuing, bool isArid)
        {
            InitialLoss = initial;
            ContinuingLoss = continuing;
            IsArid = isArid;
        }
    }
}
