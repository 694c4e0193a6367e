/*
 * Builds link model objects (conduits, pumps, losses, vertices, cross sections, weirs and
 * orifices) from one line's split fields, read by fixed column position. Leading columns such as
 * the name and end nodes are indexed directly and must be present. Trailing columns go through
 * LineParserHelper.GetField with defaults. Cross sections and weirs take a type keyword, converted
 * by Converters, and the cross-section shape decides which of the later columns are read.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;
using System.Collections.Generic;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser.SectionParsers
{
    public static class LinkParsers
    {

        public static Conduit ParseConduit(List<string> fields)
        {
            var res = new Conduit()
            {
                Name = fields[0]
            };
            // XpName is set to the same string as Name, as it is for pumps.
            res.XpName = res.Name;
            res.FromNode = fields[1];
            res.ToNode = fields[2];
            res.Length = LineParserHelper.GetField(fields, 3, 0.0);
            res.N = LineParserHelper.GetField(fields, 4, 0.0);
            res.Z1 = LineParserHelper.GetField(fields, 5, 0.0);
            res.Z2 = LineParserHelper.GetField(fields, 6, 0.0);
            res.Q0 = LineParserHelper.GetField(fields, 7, 0.0);
            res.Qmax = LineParserHelper.GetField(fields, 8, 0.0);
            return res;
        }

        public static Pump ParsePump(List<string> fields)
        {
            var res = new Pump
            {
                Name = fields[0].Trim()
            };
            res.XpName = res.Name;
            res.FromNode = fields[1];
            res.ToNode = fields[2];
            res.PumpCurve = LineParserHelper.GetField(fields, 3, "");
            // Status is read with GetFieldOnOff, with true as the default.
            res.Status = LineParserHelper.GetFieldOnOff(fields, 4, true);
            res.StartupDepth = LineParserHelper.GetField(fields, 5, 0.0);
            res.ShutoffDepth = LineParserHelper.GetField(fields, 6, 0.0);
            return res;
        }

        /// <summary>
        /// Only the name is required; the flap column is read with GetFieldYesNo, with false as the
        /// default.
        /// </summary>
        public static Loss ParseLoss(List<string> fields)
        {
            return new Loss
            {
                Name = fields[0],
                Kentry = LineParserHelper.GetField(fields, 1, 0.0),
                Kexit = LineParserHelper.GetField(fields, 2, 0.0),
                Kavg = LineParserHelper.GetField(fields, 3, 0.0),
                Flap = LineParserHelper.GetFieldYesNo(fields, 4, false),
                Seepage = LineParserHelper.GetField(fields, 5, 0.0)
            };
        }
        public static Vertex ParseVertex(List<string> fields)
        {
            return new Vertex
            {
                Name = fields[0],
                X = LineParserHelper.ToDouble(fields[1]),
                Y = LineParserHelper.ToDouble(fields[2])
            };
        }

        public static PipeCrossSection ParseCrossSection(List<string> fields)
        {
            var res = new PipeCrossSection
            {
                Name = fields[0].Trim(),
                Shape = Converters.ToPipeShape(fields[1])
            };
            // Geom2 to Geom4 are filled only for shapes other than CUSTOM and IRREGULAR, and an
            // IRREGULAR section gets no Geom1 or Barrels.
            if (res.Shape == PipeShape.CUSTOM)
            {
                //name;  shape  geom1  curve  barrels  (culvert)
                res.Geom1 = LineParserHelper.GetField(fields, 2, 0.0);
                res.Curve = LineParserHelper.GetField(fields, 3, "");
                res.Barrels = LineParserHelper.GetField(fields, 4, 0.0);
            }
            else if (res.Shape == PipeShape.IRREGULAR)
            {
                //name;  shape   tsect
                res.Tsect = LineParserHelper.GetField(fields, 2, "");
            }
            else
            {
                //name;  shape  geom1 ... geom4  barrels
                res.Geom1 = LineParserHelper.GetField(fields, 2, 0.0);
                res.Geom2 = LineParserHelper.GetField(fields, 3, 0.0);
                res.Geom3 = LineParserHelper.GetField(fields, 4, 0.0);
                res.Geom4 = LineParserHelper.GetField(fields, 5, 0.0);
                res.Barrels = LineParserHelper.GetField(fields, 6, 0.0);

                // The culvert code is stored only when an eighth field exists, because column 7 is
                // indexed directly.
                if (fields.Count >= 8)
                {
                    res.Culvert = fields[7];
                }
            }

            return res;
        }
        /// <summary>
        /// Cd2 is given the Cd read from column 5 as its default. The surcharge flag defaults to
        /// true, and without a twelfth field the roadway surface is Paved.
        /// </summary>
        public static Weir ParseWeir(List<string> fields)
        {
            //name fromNode toNode  wrType cresth cd  gated endcont (  cd2surchg sideSlope roadWidth roadSurface)
            var res = new Weir
            {
                Name = fields[0].Trim(),
                FromNode = fields[1],
                ToNode = fields[2],
                WeirType = Converters.ToWeirType(fields[3]),
                CrestHt = LineParserHelper.GetField(fields, 4, 0.0),
                Cd = LineParserHelper.GetField(fields, 5, 0.0),
                Gated = LineParserHelper.GetFieldYesNo(fields, 6, false),
                EC = LineParserHelper.GetField(fields, 7, 0),
                Cd2 = LineParserHelper.GetField(fields, 8, LineParserHelper.GetField(fields, 5, 0.0)),
                Sur = LineParserHelper.GetFieldYesNo(fields, 9, true),
                Width = LineParserHelper.GetField(fields, 10, 0.0),
                Surface = fields.Count > 11 ? Converters.ToWeirRoadwaySufaceType(fields[11]) : WeirRoadwaySufaceType.Paved
            };

            return res;
        }
        /// <summary>
        /// Columns 0 to 3 are required. Offset, coefficient and open rate have 0.0 as their
        /// default, and the flap gate has false.
        /// </summary>
        public static Orifice ParseOrifice(List<string> fields)
        {
            var res = new Orifice
            {
                Name = fields[0].Trim(),
                FromNode = fields[1],
                ToNode = fields[2],
                OrificeType = Converters.ToOrificeType(fields[3]),
                Offset = LineParserHelper.GetField(fields, 4, 0.0),
                Cd = LineParserHelper.GetField(fields, 5, 0.0),
                Flap = LineParserHelper.GetFieldYesNo(fields, 6, false),
                Orate = LineParserHelper.GetField(fields, 7, 0.0)
            };

            return res;
        }


    }
}
