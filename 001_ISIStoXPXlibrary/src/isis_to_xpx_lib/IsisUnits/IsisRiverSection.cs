namespace isis_to_xpx_lib.IsisUnits
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Utilities;

    /// <summary>
    /// Describes the properties and methods of an ISIS River section unit
    /// </summary>
    internal class IsisRiverSection : IsisGenericNode
    {
        private const String ColX = "x(m)", ColY = "y(mAD)", ColMannings = "ManningsN", ColRpl = "RPL", ColMark = "Marker";
        private const String ColEast = "Eastings", ColNorth = "Northings", ColDeactivation = "Deactivation";

        private readonly DataTable _data;
        private Boolean _bedMarkerFound;

        public IsisRiverSection(String nodename, Double distanceToNext)
        {
            DefaultInitialisation(nodename, distanceToNext);
            Type = IsisNodeType.RiverSection;

            _data = new DataTable("Cross Section Geometry");
            _data.Columns.Add(ColX, typeof (Double));
            _data.Columns.Add(ColY, typeof(Double));
            _data.Columns.Add(ColMannings, typeof(Double));
            _data.Columns.Add(ColRpl, typeof(Double));
            _data.Columns.Add(ColMark, typeof(Marker));
            _data.Columns.Add(ColEast, typeof(Double));
            _data.Columns.Add(ColNorth, typeof(Double));
            _data.Columns.Add(ColDeactivation, typeof(Marker));

            _bedMarkerFound = false;
        }

        public void AddRow (Double x, Double y, Double mannings, Double rpl, Marker bank, Double eastings, Double northings, Marker deactivation)
        {
            // Computed before the row is added, since MinLevel reads the table; afterwards y could
            // never be below it. The empty-table check runs first because Min() throws on an empty
            // sequence. Ties do not count as lowest.
            var lowestSoFar = _data.Rows.Count == 0 || y < MinLevel;
            _data.Rows.Add(x, y, mannings, rpl, bank, eastings, northings, deactivation);

//            gis coordinates can be derived from XS on these two conditions only ...
            if (IsisGisSource.XsCoordinates < GisSource) return;
            // Only coordinates with real eastings and northings can replace the node's position.
            if (!Coord.IsReal(eastings, northings)) return;

//            ... only overwrite already assigned gis coordinates if still in the lowest levels of the XS or if the bed point
            if (!_bedMarkerFound)
            {
                // Until a Bed row appears, each new lowest point moves the node; after the Bed
                // row, later rows leave it alone.
                if (lowestSoFar || bank == Marker.Bed)
                {
                    GisCoord = new Coord(eastings, northings);
                    GisSource = IsisGisSource.XsCoordinates;
                }
            }

//            update the flag if the bed is found - prevents stuff going onto the ends of the main bed coordinate
            if (bank == Marker.Bed) _bedMarkerFound = true;
        }

        public void AddGlassWalls()
        {
            // Computed once, before either wall is added, so both walls share one top. Otherwise
            // the front wall would raise MaxLevel and the back wall would sit 3 m higher still.
            // Requires a non-empty table, because Max() throws on empty.
            var wallTop = MaxLevel + 3.0;

            AddSingleGlassWall(true, wallTop, 0.01);   // front
            AddSingleGlassWall(false, wallTop, 0.01);  // back
        }

        private void AddSingleGlassWall (Boolean firstRow, Double wallTop, Double dChainage)
        {
            //                take these value at the start or end of the current table, as appropriate
            var modelRow = _data.Rows[firstRow ? 0 : _data.Rows.Count - 1];

//                keep the x direction, so you can add new ones in the right way
            var xmul = firstRow ? -1.0 : 1.0;

            var xmodel = modelRow.Field<Double>(ColX);

            // Example: first x = 0 gives a front wall at x = -0.01; last x = 50 gives a back wall
            // at x = 50.01.
            var x = xmodel + xmul * dChainage;
            var y = wallTop;

//            carry this row's data forward
            var rpl = modelRow.Field<Double>(ColRpl);
            var mannings = modelRow.Field<Double>(ColMannings);
            var bankflags = Marker.None;
            var deactivationflags = Marker.None;
            var eastings = modelRow.Field<Double>(ColEast);
            var northings = modelRow.Field<Double>(ColNorth);

//            estimate eastings and northings by extrapolating from the neighbouring row
            var newCoord = new Coord();
            if (Coord.IsReal(eastings, northings))
            {
                // Needs at least two rows whenever the end row has real coordinates, or this index
                // is out of range.
                var checkRow = _data.Rows[firstRow ? 1 : _data.Rows.Count - 2];
                var checkEast = checkRow.Field<Double>(ColEast);
                var checkNorth = checkRow.Field<Double>(ColNorth);
                if (Coord.IsReal(checkEast, checkNorth))
                {
                    var deltaEast = checkEast - eastings;
                    var deltaNorth = checkNorth - northings;
                    // Only the direction between the end row and its neighbour is kept; the step
                    // length is dChainage.
                    var angleToFirst = Math.Atan2(deltaNorth, deltaEast);

                    deltaEast = dChainage * Math.Cos(angleToFirst);
                    deltaNorth = dChainage * Math.Sin(angleToFirst);
                    newCoord = new Coord(eastings + xmul * deltaEast, northings + xmul * deltaNorth);
                }
            }

//                finally, ready to make and then add the new row
            var newRow = _data.NewRow();
            newRow.SetField(ColX, x);
            newRow.SetField(ColY, y);
            newRow.SetField(ColRpl, rpl);
            newRow.SetField(ColMannings, mannings);
            newRow.SetField(ColMark, bankflags);
            newRow.SetField(ColEast, newCoord.X);
            newRow.SetField(ColNorth, newCoord.Y);
            newRow.SetField(ColDeactivation, deactivationflags);

            // Inserting at index 0 keeps the table ordered by x.
            if (firstRow) _data.Rows.InsertAt(newRow, 0);
            else _data.Rows.Add(newRow);
        }

        public void RemoveDeactivatedRows()
        {
            // Sentinel meaning "no marker found". Left takes the first Left flag, Right the last
            // Right flag.
            var dummyoutspaceindex = (Int32)Params.DummyValue;
            var rowleftindex = dummyoutspaceindex;
            var rowrightindex = dummyoutspaceindex;

//            get the indices of the deactivation markers
            for (var i = 0; i < _data.Rows.Count; i++)
            {
                var flag = (Marker)_data.Rows[i][ColDeactivation];
                if (rowleftindex == dummyoutspaceindex && flag == Marker.Left) rowleftindex = i;
                if (flag == Marker.Right) rowrightindex = i;
            }

//            mark for deletion the right rows before the left rows - avoids nasty side effects of it keeping track of the rows shuffling around
            if (rowrightindex != dummyoutspaceindex)
            {
                // Descending loops mean a Delete that drops a newly added row shifts only rows
                // already handled. Deleting after Right first leaves rowleftindex still valid.
                for (var i = _data.Rows.Count - 1; i > rowrightindex; i--) _data.Rows[i].Delete();
            }
            if (rowleftindex != dummyoutspaceindex)
            {
                for (var i = rowleftindex - 1; i >= 0; i--) _data.Rows[i].Delete();
            }
        }

        /// <summary>
        /// Always derived from the table rows, so the setter discards assigned values.
        /// </summary>
        public override Double MaxLevel
        {
            get { return GetXSData_Ys().Max(); }
            protected set { }
        }

        public override Double MinLevel
        {
            get { return GetXSData_Ys().Min(); }
            protected set { }
        }

        /// <summary>
        /// Only the distance to the next section is checked; the geometry is not.
        /// </summary>
        public override Boolean Validate()
        {
            return Funcs.IsReal(DistanceToNextSection);
        }

        public List<Double> GetXSData_Xs()
        {
            return _data.AsEnumerable().Select(s => s.Field<Double>(ColX)).ToList();
        }

        public List<Double> GetXSData_Ys()
        {
            return _data.AsEnumerable().Select(s => s.Field<Double>(ColY)).ToList();
        }

        public List<Marker> GetXSData_BankFlags()
        {
            return _data.AsEnumerable().Select(s => s.Field<Marker>(ColMark)).ToList();
        }

        public List<Double> GetXSData_Mannings
        {
            get
            {
                return _data.AsEnumerable().Select(s => s.Field<Double>(ColMannings)).ToList();
            }
        }

        /// <summary>
        /// Used for both the bank column and the deactivation column.
        /// </summary>
        public enum Marker
        {
            None,
            Left,
            Right,
            Bed,
            Dredge
        }
    }
}
