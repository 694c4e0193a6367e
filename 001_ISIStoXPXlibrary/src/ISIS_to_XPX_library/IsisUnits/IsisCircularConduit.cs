/*
 * Holds one circular conduit unit: its diameter and Manning's values below and above the axis,
 * with MinLevel at the invert and MaxLevel at invert plus diameter. The constructor sets the
 * generic sentinels, and Validate fails until SetConduitParams has run, because the Manning's
 * values and diameter start at zero.
 */
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.IsisUnits
{
    internal class IsisCircularConduit : IsisGenericNode
    {
        public IsisCircularConduit(string nodename, double distanceToNext)
        {
            DefaultInitialisation(nodename, distanceToNext);
            Type = IsisNodeType.CircularConduit;
        }

        public void SetConduitParams(double invert, double manningsBelowAxis, double manningsAboveAxis, double diameter)
        {
            MannningsAbove = manningsAboveAxis;
            MannningsBelow = manningsBelowAxis;
            Diameter = diameter;
            MinLevel = invert;
            // Example: invert 10.2 and diameter 0.9 give a MaxLevel of 11.1.
            MaxLevel = invert + diameter;
        }

        public override bool Validate()
        {
            return MannningsAbove > 0 && MannningsBelow > 0 && Diameter > 0 && MinLevel > 0;
        }

        public double MannningsAbove { get; private set; }

        public double MannningsBelow { get; private set; }

        public double Diameter { get; private set; }
    }
}
