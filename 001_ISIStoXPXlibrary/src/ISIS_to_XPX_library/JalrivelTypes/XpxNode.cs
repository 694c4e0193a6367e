/*
 * Holds one XPX node and formats it. XPXString_NODE gives the NODE line with the X then Y
 * location, and XPXString_DATA gives the invert level, ground level and LOCMODE lines. Every
 * number uses invariant formatting, so the decimal separator is always a point.
 */
using System.Collections.Generic;
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.JalrivelTypes
{
    internal class XpxNode
    {
        #region Fields
        private readonly string _nodeName;
        private readonly Coord _location;
        private readonly double _invertElevation;
        private readonly double _groundElevation;
        #endregion Fields

        #region CONSTRUCTORS
        public XpxNode(string nodeName, Coord location, double invertElevation, double groundElevation)
        {
            _nodeName = nodeName.Substring(System.Math.Max(0, nodeName.Length - 10));
            _nodeName = nodeName;
            _location = location;
            _invertElevation = invertElevation;
            _groundElevation = groundElevation;
        }
#endregion CONSTRUCTORS
        #region functions

        public string XPXString_NODE()
        {
            return System.FormattableString.Invariant($"NODE 134 \"{_nodeName}\" {_location.X} {_location.Y} ");
        }

        public List<string> XPXString_DATA()
        {
            // Unlike the link DATA lines, these lines end without a trailing space.
            return new List<string>
            {
                System.FormattableString.Invariant($"DATA Z \"{_nodeName}\" 0 1 {_invertElevation}"),
                System.FormattableString.Invariant($"DATA GRELEV \"{_nodeName}\" 0 1 {_groundElevation}"),
                "DATA LOCMODE \"" + _nodeName + "\" 0 1 \"1\""
            };
        }
#endregion
    } // EndClass XPXnode
}// EndNameSpace
