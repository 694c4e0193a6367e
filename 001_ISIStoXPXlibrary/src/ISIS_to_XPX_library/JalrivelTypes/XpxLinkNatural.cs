/*
 * Builds a natural-channel XPX link from a cross-section made of chainages, elevations, bank
 * markers and per-point Manning's values. The constructor finds the bank markers, splits the
 * section into left bank, channel and right bank, and takes a chainage-weighted mean Manning's
 * value for each. It passes the channel value to Initialise as the link roughness. XPXString_DATA
 * writes the link lines plus a NATS_SHAPE reference, and XPXString_Shape writes the matching shape
 * record under the same "S_" name, so the two outputs belong together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using isis_to_xpx_lib.IsisUnits;
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.JalrivelTypes
{
    internal class XpxLinkNatural : XpxLinkAbstract
    {
        #region Fields

        // Data fields
        private readonly string _shapeName;

        private readonly double _channelDepth;

        // Shape fields
        private readonly List<double> _shapeChainage;

        private readonly List<double> _shapeElevation;
        private readonly double _stationLeftBank;
        private readonly double _stationRightBank;
        private readonly double _frictionLeftBank;
        private readonly double _frictionRightBank;
        private readonly double _frictionChannel;

        #endregion Fields

        public XpxLinkNatural(string usNodeName, string dsNodeName, Coord midpoint,
            double length, double dsInvert, double usInvert, double usSpill,
            List<double> shapeX, List<double> shapeY, List<IsisRiverSection.Marker> shapeFlags, List<double> shapeMannings)
        {
            // Like the link name, the shape name keeps only the last eight characters of the
            // upstream node name, here prefixed with "S_".
            _shapeName = "S_" + (usNodeName.Substring(Math.Max(0, usNodeName.Length - 8)));
            Type = XpxLinkType.Natural;
            // All four lists must have one entry per point; any mismatch throws before anything is
            // stored.
            if (shapeX.Count != shapeY.Count || shapeX.Count != shapeMannings.Count || shapeX.Count != shapeFlags.Count)
                throw new Exception("Inconsistent cross-section shape data, downstream of node '" + usNodeName + "'");
            // The caller's lists are stored, not copied, so later changes to them show up in the
            // written shape.
            _shapeChainage = shapeX;
            _shapeElevation = shapeY;
            var nPoints = _shapeChainage.Count;

            // Find the flags
            var leftPosn = (int)Params.DummyValue;
            var rightPosn = (int)Params.DummyValue;

            // leftPosn keeps the first Left marker, while rightPosn is overwritten by every Right
            // marker and so ends on the last one.
            for (var i = 0; i < nPoints; i++)
            {
                if (leftPosn == Params.DummyValue && shapeFlags[i] == IsisRiverSection.Marker.Left) leftPosn = i;
                else if (shapeFlags[i] == IsisRiverSection.Marker.Right) rightPosn = i;
            }
            // With both markers, the left bank runs from the first point to the left marker, the
            // channel lies between the markers, and the right bank runs from the right marker to
            // the end. With seven points, left at 2 and right at 5, that gives points 0-2, 3-4 and
            // 5-6.
            if (leftPosn != Params.DummyValue && rightPosn != Params.DummyValue)
            {
                // Found both left and right - the easy case.
                // 0 - - 1 m1 | 2 2 3 - m - | 4 - 4 5 6 - -
                _stationLeftBank = _shapeChainage[leftPosn];
                _stationRightBank = _shapeChainage[rightPosn];
                _frictionLeftBank = MeanMannings(shapeX, shapeMannings, 0, leftPosn);
                _frictionChannel = MeanMannings(shapeX, shapeMannings, leftPosn + 1, rightPosn - 1);
                _frictionRightBank = MeanMannings(shapeX, shapeMannings, rightPosn, nPoints - 1);
            }
            else if (leftPosn != Params.DummyValue)
            {
                //  Shape doesn't have a right bank value
                // 0 - - 1 m1 | 2 2 3 - m4 - - - -
                _stationLeftBank = _shapeChainage[leftPosn];
                _stationRightBank = _shapeChainage[nPoints - 1];
                _frictionLeftBank = MeanMannings(shapeX, shapeMannings, 0, leftPosn);
                _frictionChannel = MeanMannings(shapeX, shapeMannings, leftPosn + 1,
                    nPoints - 1);
                // Without a right marker, the channel reaches the last point and the right bank
                // reuses the channel Manning's value.
                _frictionRightBank = _frictionChannel;
            }
            else if (rightPosn != Params.DummyValue)
            {
                // 0 - - 1  1 | 2 2 3 - m4 - - - -
                _stationLeftBank = _shapeChainage[0];
                _stationRightBank = _shapeChainage[rightPosn];
                _frictionChannel = MeanMannings(shapeX, shapeMannings, 0, rightPosn - 1);
                // Without a left marker, the channel starts at the first point and the left bank
                // reuses the channel value.
                _frictionLeftBank = _frictionChannel;
                _frictionRightBank = MeanMannings(shapeX, shapeMannings, rightPosn, nPoints - 1);
            }
            else
            {
                // No markers found for left & right channel/bank transitions
                _stationLeftBank = _shapeChainage[0];
                _stationRightBank = _shapeChainage[nPoints - 1];
                // Without markers, the whole section is channel and both banks take its Manning's
                // value.
                _frictionChannel = MeanMannings(shapeX, shapeMannings, 0, nPoints - 1);
                _frictionLeftBank = _frictionChannel;
                _frictionRightBank = _frictionChannel;
            }
            // Channel depth is the upstream spill level minus the upstream invert.
            _channelDepth = usSpill - usInvert;
            Nklass = 8;
            Initialise(usNodeName, dsNodeName, midpoint, _frictionChannel, length, dsInvert, usInvert);
        }

        /// <summary>
        /// Returns the chainage-weighted mean Manning's value over points startPos to endPos,
        /// clamped to the list, using the trapezoid rule. Each segment contributes its width times
        /// the average of its two end values, and the sum is divided by the total width. Example:
        /// chainages 0, 2, 6 with values 0.03, 0.05, 0.04 give (2×0.04 + 4×0.045) / 6 = 0.0433.
        /// </summary>
        private double MeanMannings(List<double> shapeX, List<double> shapeMannings, int startPos, int endPos)
        {
            var startP = Math.Max(startPos, 0);
            var endP = Math.Min(shapeMannings.Count - 1, endPos);
            // A one-point range, or a reversed one such as adjacent markers produce, returns the
            // value at the start point.
            if (startP >= endP) return shapeMannings[startP];

            var meanN = 0.0;
            for (var i = startP; i < endP; i++)
            {
                meanN += (shapeX[i + 1] - shapeX[i]) * (shapeMannings[i + 1] + shapeMannings[i]) / 2;
            }
            meanN /= (shapeX[endP] - shapeX[startP]);
            return meanN;
        }

        public override List<string> XPXString_DATA()
        {
            List<string> retLines = XPXString_GeneralData();
            // NATS_SHAPE ties this link to the shape that XPXString_Shape writes under the same
            // name.
            retLines.Add("DATA NATS_SHAPE \"" + LinkName + "\" 0 1 \"" + _shapeName + "\" ");
            return retLines;
        }

        /// <summary>
        /// Writes the shape record: channel and bank Manning's values, the two bank stations, then
        /// elevations and chainages, each list as a count followed by its values.
        /// </summary>
        public List<string> XPXString_Shape()
        {
            List<string> retLines = new List<string>
            {
                "GLDBITEM \"Natural Section Shape\" \"" + _shapeName + "\" ",

                System.FormattableString.Invariant($"GLDBDATA NSGD_XNCH \"Natural Section Shape\" \"{_shapeName}\" 1 {_frictionChannel} "),

                System.FormattableString.Invariant($"GLDBDATA NSGD_XNR \"Natural Section Shape\" \"{_shapeName}\" 1 {_frictionRightBank} "),

                System.FormattableString.Invariant($"GLDBDATA NSGD_XNL \"Natural Section Shape\" \"{_shapeName}\" 1 {_frictionLeftBank} "),

                System.FormattableString.Invariant($"GLDBDATA NSGD_STCHR \"Natural Section Shape\" \"{_shapeName}\" 1 {_stationRightBank} "),

                System.FormattableString.Invariant($"GLDBDATA NSGD_STCHL \"Natural Section Shape\" \"{_shapeName}\" 1 {_stationLeftBank} ")
            };

            var str = new StringBuilder();

            str.Append("GLDBDATA EL \"Natural Section Shape\" \"" + _shapeName + "\" ");
            str.AppendFormat("{0} ", _shapeElevation.Count);
            // Funky madness to format the numbers correctly for XPX file format
            foreach (var val in _shapeElevation)
            {
                // Each value is cast to float before invariant formatting, so it is written with
                // float precision.
                var fl = (float)(val);
                str.Append(System.FormattableString.Invariant($"{fl} "));
            }
            retLines.Add(str.ToString());
            str.Clear();

            str.Append("GLDBDATA STA \"Natural Section Shape\" \"" + _shapeName + "\" ");
            str.Append($"{_shapeChainage.Count} ");
            foreach (var val in _shapeChainage)
            {
                var fl = (float)(val);
                str.Append(System.FormattableString.Invariant($"{fl} "));
            }
            retLines.Add(str.ToString());

            return retLines;
        }
    }
}
