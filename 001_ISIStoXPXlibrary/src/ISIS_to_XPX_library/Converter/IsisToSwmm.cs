/*
 * Converts an ISIS .dat model into an XPX file, taking node positions from a node shapefile and,
 * when one is given, link paths from a link shapefile. Convert first calls ReadDat, which refills
 * the shared unit list and the culvert join and loss maps; every later step reads that state, so
 * Convert is the only entry point. Units keep file order: a replicate resolves back through the
 * units before it, and each link joins a unit to the next one. Node levels and link inverts come
 * from the resolved unit, lowered by the summed bed drops. Failures are logged and returned as
 * IsisToSwmmResult codes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using isis_to_xpx_lib.IsisUnits;
using isis_to_xpx_lib.JalrivelTypes;
using isis_to_xpx_lib.Utilities;

namespace isis_to_xpx_lib.Converter
{
    /// <summary>
    /// Converts an ISIS .dat model, placed by a node (and optionally a link) shapefile, into an XPX file
    /// </summary>
    public class IsisToSwmm
    {
        /// <summary>
        /// Collects messages across every call; nothing in this class clears it.
        /// </summary>
        private readonly Logger _logger = new Logger();
        /// <summary>
        /// Units in .dat order. Index order is relied on: Reference walks to lower indices, and
        /// links run from index i to i + 1.
        /// </summary>
        private readonly List<IsisGenericNode> _units = new List<IsisGenericNode>();
        // culvert inlets and outlets join their two labels into one node
        private readonly Dictionary<string, string> _joined = new Dictionary<string, string>();
        /// <summary>
        /// Keyed by a culvert inlet's second label; MakeLink applies the value to the link whose
        /// upstream unit has that name.
        /// </summary>
        private readonly Dictionary<string, double> _entranceLoss = new Dictionary<string, double>();
        /// <summary>
        /// Keyed by a culvert outlet's first label; MakeLink applies the value to the link whose
        /// downstream unit has that name.
        /// </summary>
        private readonly Dictionary<string, double> _exitLoss = new Dictionary<string, double>();

        /// <summary>
        /// Stops at the first step that does not return Success, so a failed read or shapefile
        /// leaves no XPX file. The link shapefile path may be null or empty.
        /// </summary>
        public IsisToSwmmResult Convert(string datPath, string nodeShapefilePath, string linkShapefilePath, string xpxPath)
        {
            var result = ReadDat(datPath);
            if (result != IsisToSwmmResult.Success) return result;

            var shapefileReader = new ShapefileReader();
            // Coordinates are keyed by unit name; units with no match keep whatever coordinate
            // they already had.
            result = shapefileReader.GetNodeCoordinates(nodeShapefilePath, out var coords);
            if (result != IsisToSwmmResult.Success) return result;
            // Stays empty without a link shapefile, so MidPoint falls back to the straight-line
            // midpoint of the two nodes.
            var links = new List<ShapeLink>();
            if (!string.IsNullOrEmpty(linkShapefilePath))
            {
                result = shapefileReader.GetLinkCoordinates(linkShapefilePath, out links);
                if (result != IsisToSwmmResult.Success) return result;
            }

            foreach (var unit in _units)
            {
                // a node shapefile places the nodes as a .gxy file does
                if (coords.TryGetValue(unit.Name, out var coord)) unit.SetCoord(coord, IsisGisSource.GxyFile);
            }
            // Each skip section is placed from the nearest written node. With fewer than two units
            // there is no other unit to search, so the section is left as it is.
            for (var i = 0; i < _units.Count; i++)
            {
                if (!(_units[i] is IsisSkipSection skip) || _units.Count < 2) continue;
                // placed by the nearest unit written as a node, the one before first
                var k = Enumerable.Range(1, _units.Count).SelectMany(d => new[] { i - d, i + d })
                    .First(j => j >= 0 && j < _units.Count && IsWrittenNode(j));
                // The data comes from the resolved reference of that node, so a replicate
                // neighbour gives its source unit; the bed drop is discarded here.
                skip.UpdateFromOtherNode(Reference(k, out _));
                // The resulting coordinate is moved by the Params east and north shifts, and its
                // source is marked as artificially manipulated.
                skip.SetCoord(new Coord(skip.GisCoord.X + Params.DuplicateShiftEast, skip.GisCoord.Y + Params.DuplicateShiftNorth), IsisGisSource.ArtificiallyManipulated);
            }

            var nodes = new List<XpxNode>();
            var xpxLinks = new List<XpxLinkAbstract>();
            // Only written nodes become XPX nodes; culvert units and labels joined into another
            // name are left out.
            for (var i = 0; i < _units.Count; i++)
            {
                if (!IsWrittenNode(i)) continue;
                // Any written node without a real coordinate aborts the whole conversion before
                // anything is written.
                if (!_units[i].GisCoord.IsReal())
                {
                    _logger.Log("No coordinates for node '{0}'", _units[i].Name);
                    return IsisToSwmmResult.NodeCoordinatesNotFound;
                }
                // A replicate's levels are its source's levels less the summed drop. For example,
                // a section with min 10 and max 15, followed by replicates with drops 0.2 and 0.3,
                // gives the second replicate 9.5 and 14.5.
                var reference = Reference(i, out var drop);
                nodes.Add(new XpxNode(_units[i].Name, _units[i].GisCoord, reference.MinLevel - drop, reference.MaxLevel - drop));
            }
            for (var i = 0; i + 1 < _units.Count; i++)
            {
                // A link needs two adjacent non-culvert units and a positive distance to the next
                // section; the negated comparison also rejects NaN. Joined labels and skip
                // sections can be link ends, and MakeLink renames them through the joins.
                if (!IsNode(i) || !IsNode(i + 1) || !(_units[i].DistanceToNextSection > 0)) continue;
                xpxLinks.Add(MakeLink(i, links));
            }

            // Only the writing is guarded: an exception is logged and returned as
            // XpxFileUnknownError, and the file is not removed.
            try
            {
                using (var writer = new StreamWriter(xpxPath))
                {
                    nodes.ForEach(n => writer.WriteLine(n.XPXString_NODE()));
                    xpxLinks.ForEach(l => writer.WriteLine(l.XPXString_LINK()));
                    // Only natural links carry cross-section shape lines.
                    xpxLinks.OfType<XpxLinkNatural>().SelectMany(l => l.XPXString_Shape()).ToList().ForEach(writer.WriteLine);
                    nodes.SelectMany(n => n.XPXString_DATA()).ToList().ForEach(writer.WriteLine);
                    xpxLinks.SelectMany(l => l.XPXString_DATA()).ToList().ForEach(writer.WriteLine);
                }
            }
            catch (Exception ex)
            {
                _logger.Log(ex);
                return IsisToSwmmResult.XpxFileUnknownError;
            }
            _logger.Log("{0} nodes and {1} links written to {2}", nodes.Count, xpxLinks.Count, xpxPath);
            return IsisToSwmmResult.Success;
        }

        /// <summary>
        /// Holds the messages from every Convert call made on this instance.
        /// </summary>
        public List<string> GetLogLines => _logger.GetLogLines;

        private IsisToSwmmResult ReadDat(string datPath)
        {
            // All shared state is reset, so one converter can read several files in turn.
            _units.Clear();
            _joined.Clear();
            _entranceLoss.Clear();
            _exitLoss.Clear();
            var reader = new FileReader();
            if (!reader.Initialise(datPath)) return IsisToSwmmResult.DatFileNotFound;
            try
            {
                // Skips the header up to the END GENERAL line. If that line is absent, the whole
                // file is consumed and the read succeeds with no units.
                while (reader.Continue() && !reader.GetNextLine().StartsWith("END GENERAL"))
                {
                }

                // After an unmodelled unit, lines are ignored until the next recognised keyword,
                // so its data lines do not each become skip sections. For example, an unknown
                // keyword line adds one skip section, its following lines are dropped, and the
                // next RIVER line is read normally.
                var skipping = false;
                while (reader.Continue())
                {
                    var line = reader.GetNextLine();
                    // A blank line has no first field and is passed over.
                    var keyword = Funcs.SplitStringByCharacters(line, Params.FieldCharSeparators).FirstOrDefault();
                    if (keyword == null) continue;
                    // These keywords end the unit list; nothing after them is read.
                    if (keyword == "INITIAL" || keyword == "GISINFO") break;

                    IsisGenericNode unit = null;
                    // Recognised keywords are read even while skipping, which ends the skip run.
                    if (keyword == "RIVER" || keyword == "CONDUIT" || keyword == "CULVERT" || keyword == "REPLICATE")
                        unit = ReadUnit(keyword, reader);
                    else if (skipping) continue;

                    // ReadUnit also returns null for an unsupported subtype, such as a CULVERT
                    // that is neither INLET nor OUTLET.
                    if (unit == null)
                    {
                        // unit types the library does not model
                        unit = new IsisSkipSection(_units.Count, 0);
                        _logger.Log("Line {0}: '{1}' is an {2}", reader.LineNumber, line.Trim(), IsisGenericNode.GetIsisNodeTypeString(unit.Type));
                    }
                    skipping = unit.Type == IsisNodeType.SkipThis;
                    // The first invalid unit stops the read with DatUnitInvalid, and the units
                    // read so far stay in the list.
                    if (!unit.Validate())
                    {
                        _logger.Log("Line {0}: {1} '{2}' is not valid", reader.LineNumber, IsisGenericNode.GetIsisNodeTypeString(unit.Type), unit.Name);
                        return IsisToSwmmResult.DatUnitInvalid;
                    }
                    _units.Add(unit);
                }
            }
            catch (Exception ex)
            {
                // Any parse failure, such as a line with too few fields, is logged with the
                // reader's line number.
                _logger.Log("Line {0}: {1}", reader.LineNumber, ex.Message);
                return IsisToSwmmResult.DatFileUnknownError;
            }
            finally
            {
                // Runs on every path once the reader is initialised, including the early
                // invalid-unit return.
                reader.Close();
            }
            return IsisToSwmmResult.Success;
        }

        /// <summary>
        /// Reads a unit's header: the subtype line (absent for REPLICATE), the fixed-width label
        /// line and the first numeric line. It then reads whatever lines the subtype needs, leaving
        /// the reader after the unit.
        /// </summary>
        private IsisGenericNode ReadUnit(string keyword, FileReader reader)
        {
            var subType = keyword == "REPLICATE" ? "" : reader.GetNextLine().Trim();
            var labels = Funcs.SplitstringByWidth(reader.GetNextLine(), Params.FieldWidthLabels);
            var values = Numbers(reader.GetNextLine());
            // REPLICATE has an empty subtype, so its key is "REPLICATE " with a trailing space.
            switch (keyword + " " + subType)
            {
                case "RIVER SECTION":
                    var section = new IsisRiverSection(labels[0], values[0]);
                    // The next line's first field is the row count. Each row then follows as
                    // fixed-width fields, with numbers in columns 0 to 3, 5 and 6 and markers in
                    // columns 4 and 7.
                    var rows = (int)Numbers(reader.GetNextLine())[0];
                    for (var i = 0; i < rows; i++)
                    {
                        var fields = Funcs.SplitstringByWidth(reader.GetNextLine(), Params.FieldWidthNumeric);
                        section.AddRow(Number(fields, 0), Number(fields, 1), Number(fields, 2), Number(fields, 3), Marker(fields, 4),
                            Number(fields, 5), Number(fields, 6), Marker(fields, 7));
                    }
                    // Both row clean-ups are switched by Params.
                    if (Params.DeleteDeactivatedRiverRows) section.RemoveDeactivatedRows();
                    if (Params.GlassWallsForRivers) section.AddGlassWalls();
                    return section;

                case "CONDUIT CIRCULAR":
                    var circular = new IsisCircularConduit(labels[0], values[0]);
                    reader.GetNextLine(); // friction equation
                    // In both conduit types the shape line comes before the friction line;
                    // circular takes two values of each, rectangular two shape and three friction
                    // values plus a third shape value.
                    var shape = Numbers(reader.GetNextLine());
                    var friction = Numbers(reader.GetNextLine());
                    circular.SetConduitParams(shape[0], friction[0], friction[1], shape[1]);
                    return circular;

                case "CONDUIT RECTANGULAR":
                    var rectangular = new IsisRectangularConduit(labels[0], values[0]);
                    reader.GetNextLine(); // friction equation
                    shape = Numbers(reader.GetNextLine());
                    friction = Numbers(reader.GetNextLine());
                    rectangular.SetConduitParams(shape[0], friction[0], friction[1], friction[2], shape[1], shape[2]);
                    return rectangular;

                case "CULVERT INLET":
                    reader.GetNextLine(); // trash screen
                    // Joins the second label into the first, so NodeName maps the second to the
                    // first.
                    _joined[labels[1]] = labels[0];
                    // The entrance loss is values[4] when the line has five or more fields, and
                    // values[2] otherwise; for example, a line of three fields uses the third.
                    _entranceLoss[labels[1]] = values.Count > 4 ? values[4] : values[2];
                    return new IsisCulvertInlet(labels[0], labels[1])
                    {
                        UnsubmergedInletControlLossCoefficient = values[0],
                        SubmergedInletControlLossCoefficient = values[2]
                    };

                case "CULVERT OUTLET":
                    // The outlet joins the other way, its first label into its second.
                    _joined[labels[0]] = labels[1];
                    _exitLoss[labels[0]] = values[0];
                    return new IsisCulvertOutlet(labels[0], labels[1]) { OutletHeadLossCoefficient = values[0] };

                case "REPLICATE ":
                    return new IsisReplicate(labels[0], values[0], values[1]);
            }
            // Any other keyword and subtype pair gives null, which ReadDat records as a skip
            // section.
            return null;
        }

        /// <summary>
        /// Builds the link from unit i to unit i + 1. Both ends are renamed through the joins, and
        /// each invert is that end's resolved minimum level less its drop.
        /// </summary>
        private XpxLinkAbstract MakeLink(int i, List<ShapeLink> links)
        {
            var us = _units[i];
            var reference = Reference(i, out var drop);
            var usName = NodeName(us.Name);
            var dsName = NodeName(_units[i + 1].Name);
            var usInvert = reference.MinLevel - drop;
            var dsInvert = Reference(i + 1, out var dsDrop).MinLevel - dsDrop;
            // A link shapefile path is matched by the upstream unit's own label, not its joined
            // name; without a match the straight midpoint of the two node coordinates is used.
            var midpoint = MidPoint(links.FirstOrDefault(l => l.USnode == us.Name)?.Coords, NodeCoord(usName), NodeCoord(dsName));

            XpxLinkAbstract link;
            // The link type follows the resolved reference, so a replicate builds the same shape
            // as its source.
            if (reference is IsisCircularConduit circular)
                link = new XpxLinkCircular(usName, dsName, midpoint, circular.MannningsBelow, circular.MannningsAbove, us.DistanceToNextSection, dsInvert, usInvert, circular.Diameter);
            else if (reference is IsisRectangularConduit rectangular)
                link = new XpxLinkRectangular(usName, dsName, midpoint, rectangular.MannningsInvert, rectangular.MannningsWall, rectangular.MannningsSoffit,
                    us.DistanceToNextSection, dsInvert, usInvert, rectangular.Width, rectangular.Height);
            else
            {
                // Every other reference is cast to a river section; the cast throws
                // InvalidCastException for any other type.
                var section = (IsisRiverSection)reference;
                // Cross-section heights and the top level are lowered by the drop; X values, bank
                // flags and roughness stay as read.
                link = new XpxLinkNatural(usName, dsName, midpoint, us.DistanceToNextSection, dsInvert, usInvert, section.MaxLevel - drop,
                    section.GetXSData_Xs(), section.GetXSData_Ys().Select(y => y - drop).ToList(), section.GetXSData_BankFlags(), section.GetXSData_Mannings);
            }
            if (_entranceLoss.TryGetValue(us.Name, out var entranceLoss)) link.SetEntranceLoss(entranceLoss);
            if (_exitLoss.TryGetValue(_units[i + 1].Name, out var exitLoss)) link.SetExitLoss(exitLoss);
            return link;
        }

        private bool IsNode(int i)
        {
            // Skip sections count as nodes; only culvert inlets and outlets do not.
            return _units[i].Type != IsisNodeType.CulvertInlet && _units[i].Type != IsisNodeType.CulvertOutlet;
        }

        // culvert inlets/outlets and the labels they join into another are not written as nodes
        private bool IsWrittenNode(int i)
        {
            // For example, after a CULVERT INLET joins B into A, a unit named B is not written
            // while A is.
            return IsNode(i) && !_joined.ContainsKey(_units[i].Name);
        }

        /// <summary>
        /// Follows the chain of joins to its end; with joins B to A and A to C, B resolves to C.
        /// </summary>
        private string NodeName(string label)
        {
            while (_joined.ContainsKey(label)) label = _joined[label];
            return label;
        }

        private Coord NodeCoord(string name)
        {
            // Takes the first non-culvert unit with that name; First throws if there is none.
            return _units.Where((u, k) => IsNode(k) && u.Name == name).Select(u => u.GisCoord).First();
        }

        // a replicate repeats the section upstream of it, lowered by its bed drop
        private IsisGenericNode Reference(int i, out double drop)
        {
            // The walk stops at index 0 even on a replicate, which is then its own reference with
            // drop 0. For example, units S, R1 (drop 0.2) and R2 (drop 0.3) give Reference(2) = S
            // with drop 0.5.
            drop = 0;
            while (_units[i] is IsisReplicate replicate && i > 0)
            {
                drop += replicate.BedDrop;
                i--;
            }
            return _units[i];
        }

        /// <summary>
        /// Returns the point halfway along a polyline's length, or the straight midpoint of the two
        /// nodes when the path has fewer than two points.
        /// </summary>
        private static Coord MidPoint(List<Coord> path, Coord us, Coord ds)
        {
            if (path == null || path.Count < 2) return new Coord((us.X + ds.X) / 2, (us.Y + ds.Y) / 2);
            // Example: the path (0,0), (3,0), (3,4) has length 7 and half 3.5. The first segment
            // of 3 leaves 0.5, so the result lies 0.125 of the way up the second segment, at (3,
            // 0.5).
            var half = Enumerable.Range(1, path.Count - 1).Sum(k => Distance(path[k - 1], path[k])) / 2;
            for (var k = 1; ; k++)
            {
                var step = Distance(path[k - 1], path[k]);
                // The last segment is always used once reached, so rounding cannot run past the
                // end of the path.
                if (step < half && k < path.Count - 1)
                {
                    half -= step;
                    continue;
                }
                // A zero-length segment gives its start point.
                var f = step > 0 ? half / step : 0;
                return new Coord(path[k - 1].X + f * (path[k].X - path[k - 1].X), path[k - 1].Y + f * (path[k].Y - path[k - 1].Y));
            }
        }

        private static double Distance(Coord a, Coord b)
        {
            return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
        }

        /// <summary>
        /// Returns one value per fixed-width field, so the count matches the fields present and
        /// blank fields give Params.DummyValue.
        /// </summary>
        private static List<double> Numbers(string line)
        {
            var fields = Funcs.SplitstringByWidth(line, Params.FieldWidthNumeric);
            return Enumerable.Range(0, fields.Count).Select(k => Number(fields, k)).ToList();
        }

        private static double Number(List<string> fields, int k)
        {
            // Asterisks at the very start of the field are stripped before surrounding spaces are
            // trimmed; a field past the end reads as empty.
            var field = k < fields.Count ? fields[k].TrimStart('*').Trim() : "";
            // Invariant culture makes the decimal point a dot whatever the machine's locale;
            // unparseable text gives Params.DummyValue.
            return double.TryParse(field, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : Params.DummyValue;
        }

        private static IsisRiverSection.Marker Marker(List<string> fields, int k)
        {
            // Matches enum names ignoring case; a missing column or unknown text gives
            // Marker.None.
            return k < fields.Count && Enum.TryParse(fields[k], true, out IsisRiverSection.Marker marker) ? marker : IsisRiverSection.Marker.None;
        }
    }
}
