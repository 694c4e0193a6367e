/*
 * Builds a rectangular XPX conduit link (Nklass 2) whose base roughness is the side value. When
 * the floor roughness differs, depth-varying friction is switched on with a factor of floor over
 * side roughness, changing at one tenth of the depth. XPXString_DATA adds DEEP and WIDE after the
 * general lines.
 */
using System.Collections.Generic;
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.JalrivelTypes
{
    internal class XpxLinkRectangular : XpxLinkAbstract
    {
        #region Local Variables

        // Section parameters
        private readonly double _wide;

        private readonly double _deep;

        #endregion Local Variables

        public XpxLinkRectangular(string usNodeName, string dsNodeName, Coord midpoint, double roughnessFloor, double roughnessSides, double roughnessRoof, double length, double dsInvert, double usInvert, double wide, double deep)
        {
            Nklass = 2;
            Type = XpxLinkType.Rectangular;
            Initialise(usNodeName, dsNodeName, midpoint, roughnessSides, length, dsInvert, usInvert);
            if (!Funcs.ApproxEqual(roughnessSides, roughnessFloor))
            {
                //  Resetting the conduit's friction values as it differs
                //  NOTE this is only used in JALRIVEL not the Isis' representation
                Factors.SetDepthVaryingFriction(roughnessFloor/ roughnessSides, (deep /10));
            }
            _wide = wide;
            _deep = deep;
        }

        public override List<string> XPXString_DATA()
        {
            List<string> retLines = XPXString_GeneralData();
            retLines.Add(System.FormattableString.Invariant($"DATA DEEP \"{LinkName}\" 0 1 {_deep} "));
            retLines.Add(System.FormattableString.Invariant($"DATA WIDE \"{LinkName}\" 0 1 {_wide} "));
            return retLines;
        }
    }
}
