/*
 * Holds one rectangular conduit unit with width, height and separate Manning's values for invert,
 * walls and soffit. SetConduitParams sets MinLevel to the invert and MaxLevel to invert plus
 * height. Validate passes only when all three Manning's values, both dimensions and the invert
 * level are above zero.
 */
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.IsisUnits
{
    internal class IsisRectangularConduit : IsisGenericNode
    {

        public IsisRectangularConduit(string nodename, double distanceToNext)
        {
            DefaultInitialisation(nodename, distanceToNext);
            Type = IsisNodeType.RectangularConduit;
        }

        public void SetConduitParams(double invert, double invertMannings, double wallMannings, double soffitMannings, double width, double height)
        {
            MannningsInvert = invertMannings;
            MannningsWall = wallMannings;
            MannningsSoffit = soffitMannings;


            Width = width;
            Height = height;
            MinLevel = invert;
            // Example: invert 5.0 and height 1.2 give MaxLevel 6.2.
            MaxLevel = invert + height;
        }

        public override bool Validate()
        {
            return MannningsInvert > 0 && MannningsWall > 0 && MannningsSoffit > 0 &&
                     Height > 0 && Width > 0 && MinLevel > 0;
        }

        public double MannningsInvert { get; private set; }

        public double MannningsWall { get; private set; }

        public double MannningsSoffit { get; private set; }

        public double Width { get;  private set; }

        public double Height { get; private set; }
    }
}
