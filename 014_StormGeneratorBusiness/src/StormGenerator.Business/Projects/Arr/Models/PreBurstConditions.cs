/*
 * Pre-burst settings with a selection flag; ArrProject starts them unselected, with one time step
 * and interpolation on.
 */
using ObdeTo.StormGenerator.Business.Infrastructure;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public class PreBurstConditions : SelectableBase
    {
        public int NumberOfPreBurstTimeSteps { get; set; }
        public bool Interpolate { get; set; }
    }
}
