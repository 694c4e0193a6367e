/*
 * Holds one pre-burst pair of depth and ratio. The parameterless constructor leaves both at zero
 * so interpolation can fill them in.
 */
namespace ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input
{
    public class PreBurstItem
    {
        public double Depth { get; set; }
        public double Ratio { get; set; }

        public PreBurstItem()
        {
        }

        public PreBurstItem(double depth, double ratio)
        {
            Depth = depth;
            Ratio = ratio;
        }
    }
}
