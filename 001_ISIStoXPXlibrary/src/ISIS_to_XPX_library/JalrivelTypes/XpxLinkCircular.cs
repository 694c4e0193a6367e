using System.Collections.Generic;
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.JalrivelTypes
{
    /// <summary>
    /// Circular XPX link (NKLASS 1). DEEP carries the diameter.
    /// </summary>
    internal class XpxLinkCircular : XpxLinkAbstract
    {
        // Section parameters
        private readonly double _deep;

        public XpxLinkCircular(string usNodeName, string dsNodeName, Coord midpoint, double roughnessBelow, double roughnessAbove, double length, double dsInvert, double usInvert, double deep)
        {
            Nklass = 1;
            Type = XpxLinkType.Circular;
            // Must come before the Factors call below, because Initialise creates Factors.
            Initialise(usNodeName, dsNodeName, midpoint, roughnessAbove, length, dsInvert, usInvert);
            if (!Funcs.ApproxEqual(roughnessAbove, roughnessBelow))
            {
                //  Resetting the conduit's friction values as it differs below the half way point
                //  NOTE this is only used in JALRIVEL not the Isis' representation
                Factors.SetDepthVaryingFriction(roughnessBelow / roughnessAbove, (deep / 2));
            }
            _deep = deep;
        }

        public override List<string> XPXString_DATA()
        {
            List<string> retLines = XPXString_GeneralData();
            retLines.Add(System.FormattableString.Invariant($"DATA DEEP \"{LinkName}\" 0 1 {_deep} "));
            return retLines;
        }
    }
}
