/*
 * Static helpers that turn one data line, already split into string fields, into a coordinate,
 * junction, outfall, storage or dry-weather inflow object. Each method reads columns by fixed
 * position. Required name columns are indexed directly, and numeric or optional columns go through
 * GetField with a fallback. The methods share no state and can be called in any order.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Nodes;
using System.Collections.Generic;



namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser.SectionParsers
{
    public static class NodeParsers
    {

        /// <summary>
        /// When the line has fewer than three fields, this returns a bare Coordinate with no name
        /// or position set.
        /// </summary>
        public static Coordinate ParseCoordinate(List<string> fields)
        {
            Coordinate retVal = new Coordinate();

            if (fields.Count >= 3)
            {
                retVal.Name = fields[0];
                retVal.X = fields.GetField(1, 0d);
                retVal.Y = fields.GetField(2, 0d);

                // define node is junction init, if any other data is taken into account the 
                // node type should be updated appropriately.
                retVal.NodeTypeCode = NodeType.Normal;
            }
            return retVal;
        }

        /// <summary>
        /// The object initializer runs in written order, so j++ steps through columns 0 to 5.
        /// Reordering the assignments would change which column each property reads.
        /// </summary>
        public static Junction ParseJunction(List<string> fields)
        {
            int j = 0;
            return new Junction
            {
                Name = fields[j++],
                Elev = fields.GetField(j++, 0d),
                Ymax = fields.GetField(j++, 0d),
                Y0 = fields.GetField(j++, 0d),
                Ysur = fields.GetField(j++, 0d),
                Apond = fields.GetField(j++, 0d)
            };
        }

        public static Outfall ParseOutfall(List<string> fields)
        {
            Outfall outfall = new Outfall();

            outfall.Name = fields[0];
            outfall.Elevation = fields.GetField(1, 0d);

            outfall.OutfallType = fields.GetField(2, "").ToOutfallType();

            // for free and normal ,, there is no stage or time series, input data is shifted
            int iData = 4;
            int jData = 5;
            // FREE and NORMAL share enum value 1, so this test is true for either keyword.
            // Example: 'O1 10 FREE YES' reads Gated from column 3, while 'O1 10 FIXED 2.5 YES N3'
            // reads Gated from column 4 and RouteTo from column 5.
            if (outfall.OutfallType == OutfallType.FREE || outfall.OutfallType == OutfallType.NORMAL)
            {
                iData = 3;
                jData = 4;
            }

            // Column 3 holds a number for FIXED and a curve or series name for TIDAL and
            // TIMESERIES. FREE and NORMAL leave Stage, Tcurve and Tseries unset.
            if (outfall.OutfallType == OutfallType.FIXED)
            {
                outfall.Stage = fields.GetField(3, 0d);
            }
            else if (outfall.OutfallType == OutfallType.TIDAL)
            {
                outfall.Tcurve = fields.GetField(3, "");
            }
            else if (outfall.OutfallType == OutfallType.TIMESERIES)
            {
                outfall.Tseries = fields.GetField(3, "");
            }

            outfall.Gated  = fields.GetFieldYesNo(iData, false);
            outfall.RouteTo = fields.GetField(jData, "");

            return outfall;

        }

        public static Storage ParseStorage(List<string> fields)
        {
            Storage storage = new Storage();
            // A line with fewer than six fields returns an empty Storage.
            if (fields.Count >= 6)
            {
                storage.Name = fields[0];
                storage.Elevation = fields.GetField(1, 0d);
                storage.YMax = fields.GetField(2, 0d);
                storage.Y0 = fields.GetField(3, 0d);

                // The keyword is compared case-sensitively. Any other keyword leaves
                // StorageCurveType untouched and reads no curve data.
                if (fields[4] == "TABULAR")
                {
                    storage.StorageCurveType = StorageCurveOptions.TABULAR;
                    storage.Acurve = fields.GetField(5, "");
                }
                else if (fields[4] == "FUNCTIONAL")
                {
                    storage.StorageCurveType = StorageCurveOptions.FUNCTIONAL;
                    storage.A1 = fields.GetField(5, 0d);
                    storage.A2 = fields.GetField(6, 0d);
                    storage.A0 = fields.GetField(7, 0d);
                }

                // Seepage values are read only when there are exactly 11 or 13 fields. Tabular
                // lines take them from columns 7 to 10. Functional lines take them from columns 9
                // to 12, two columns later because their three coefficients fill columns 5 to 7
                // where tabular uses only column 5.
                if (fields.Count == 11 || fields.Count == 13)
                {
                    // 11 if not empty field in tabular,or 13 fields in functional
                    if (storage.StorageCurveType == StorageCurveOptions.TABULAR)
                    {
                        storage.Fevap = fields.GetField(7, 0d);
                        storage.Psi = fields.GetField(8, 0d);
                        storage.Ksat = fields.GetField(9, 0d);
                        storage.IMD = fields.GetField(10, 0d);
                    }
                    else
                    {
                        storage.Fevap = fields.GetField(9, 0d);
                        storage.Psi = fields.GetField(10, 0d);
                        storage.Ksat = fields.GetField(11, 0d);
                        storage.IMD = fields.GetField(12, 0d);
                    }
                }
            }

            return storage;
        }


        /// <summary>
        /// Name and Type are indexed directly, so a line with fewer than two fields throws
        /// ArgumentOutOfRangeException. Pattern columns 3 to 6 go through GetFieldNoQuotes.
        /// </summary>
        public static Dwf ParseDwf(List<string> fields)
        {
            return new Dwf
            {
                Name = fields[0],
                Type = fields[1],
                Base = fields.GetField(2, 0d),
                Pat1 = fields.GetFieldNoQuotes(3),
                Pat2 = fields.GetFieldNoQuotes(4),
                Pat3 = fields.GetFieldNoQuotes(5),
                Pat4 = fields.GetFieldNoQuotes(6),
            };
        }


    }
}
