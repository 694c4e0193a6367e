/*
 * Groups the Arfs settings of a project; DataLoader uses areal patterns only when IsSelected and
 * UsePatterns are both true, and passes TotalCatchmentAreaInKm2 to the areal pattern parser.
 */
using ObdeTo.StormGenerator.Business.Infrastructure;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models
{
    public class Arfs : SelectableBase
    {
        public ArfCoefficients LongDurationCoefficients { get; set; } = new ArfCoefficients();

        public double TotalCatchmentAreaInKm2 { get; set; }
        public bool UseDepths { get; set; }
        public bool UsePatterns { get; set; }
    }
}
