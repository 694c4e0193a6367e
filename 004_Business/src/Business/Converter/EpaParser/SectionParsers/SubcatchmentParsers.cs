/*
 * Static helpers that map one split data line onto subcatchment-side model objects: subcatchments,
 * polygon vertices, the three infiltration models, subareas, groundwater links, land-use coverage
 * and snow packs. Each reads columns by fixed position, indexing required name columns directly
 * and passing numeric or optional ones through GetField with a fallback. No state is shared, so
 * calls can come in any order.
 */
using Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments;
using System.Collections.Generic;
using System.Windows;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser.SectionParsers
{
    public static class SubcatchmentParsers
    {
      
       
        /// <summary>
        /// Columns 0 to 2 are indexed directly, so a line with fewer than three fields throws.
        /// Numeric columns 3 to 7 and Spack at column 8 use fallbacks.
        /// </summary>
        public static Subcatchment ParseSubcatchment(List<string> fields)
        {

            return new Subcatchment
            {
                Name = fields[0],
                Rgage = fields[1],
                OutID = fields[2],
                Area = fields.GetField(3, 0d),
                PercentImpervious = fields.GetField(4, 0d),
                Width = fields.GetField(5, 0d),
                Slope = fields.GetField(6, 0d),
                Clength = fields.GetField(7, 0d),
                Spack = fields.GetField(8, "")
            };
        }

        public static PolygonPoint ParsePolygonPoint(List<string> fields)
        {
            PolygonPoint polygonPoint = new PolygonPoint();

            polygonPoint.Name = fields[0];

            double x = fields.GetField(1, 0d);
            double y = fields.GetField(2, 0d);
            // The coordinates are stored in a System.Windows.Point, which ties this class to the
            // WPF types.
            polygonPoint.Point = new Point(x, y);

            return polygonPoint;
        }

        /// <summary>
        /// Only columns 0 to 5 are read; any further columns on the line are ignored.
        /// </summary>
        public static InfiltrationHorton ParseHorton(List<string> fields)
        {
            // note seasons are not supported
            return new InfiltrationHorton
            {
                Name = fields[0],
                MaxRate = fields.GetField(1, 0d),
                MinRate = fields.GetField(2, 0d),
                Decay = fields.GetField(3, 0d),
                DryTime = fields.GetField(4, 0d),
                MaxInf = fields.GetField(5, 0d),
            };

        }
        public static InfiltrationGreenAmpt ParseGreenAmpt(List<string> fields)
        {
            return new InfiltrationGreenAmpt
            {
                Name = fields[0],
                Psi = fields.GetField(1, 0d),
                Ksat = fields.GetField(2, 0d),
                IMD = fields.GetField(3, 0d),
            };
        }

        public static InfiltrationForCurveNumber ParseForCurveNum(List<string> fields)
        {
            return new InfiltrationForCurveNumber
            {
                Name = fields[0],
                CurveNo = fields.GetField(1, 0d),
                Ksat = fields.GetField(2, 0d),
                DryTime = fields.GetField(3, 0d)
            };
        }

      

        public static Subarea ParseSubarea(List<string> fields)
        {
            // RouteTo is indexed directly at column 6, so the line needs at least seven fields.
            // PercentRouted passes 100 as its fallback.
            return new Subarea
            {
                Subcat = fields[0],
                Nimp = fields.GetField(1, 0d),
                Nperv = fields.GetField(2, 0d),
                Simp = fields.GetField(3, 0d),
                Sperv = fields.GetField(4, 0d),
                PercentZero = fields.GetField(5, 0d),
                RouteTo = fields[6].ToSubareaRouteTo(),
                PercentRouted = fields.GetField(7, 100d)
            };
        }


        public static Groundwater ParseGroundwater(List<string> fields)
        {
            // Reads fourteen columns, 0 to 13. Egwt at column 10 is kept as a string, while the
            // columns around it are numeric.
            return new Groundwater
            {
                Subcat = fields[0],
                Aquifer = fields[1],
                Node = fields[2],
                Esurf = fields.GetField(3, 0d),
                A1 = fields.GetField(4, 0d),
                B1 = fields.GetField(5, 0d),
                A2 = fields.GetField(6, 0d),
                B2 = fields.GetField(7, 0d),
                A3 = fields.GetField(8, 0d),
                Dsw = fields.GetField(9, 0d),
                Egwt = fields.GetField(10, ""),
                Ebot = fields.GetField(11, 0d),
                Egw = fields.GetField(12, 0d),
                Umc = fields.GetField(13, 0d)
            };
        }


        public static Coverage ParseCoverage(List<string> fields)
        {
            Coverage coverage = new Coverage();

            coverage.Subcat = fields[0];

            // Fields after the subcatchment name come as name/percent pairs, and the bound Count -
            // 1 keeps i + 1 inside the list. For ['S1','LU1','60','LU2','40'] the loop runs at i =
            // 1 and 3 and stops at 5. A trailing name without a percent is skipped.
            for (int i = 1; i < fields.Count - 1; i = i + 2)
            {
                string name = fields[i];
                double percent = fields.GetField(i + 1, 0d);
                coverage.LandusePercentages.Add(new CoverageLanduse()
                {
                    LanduseName = name,
                    Percent = percent
                });
            }


            return coverage;
        }

        public static Snowpack ParseSnowpack(List<string> fields)
        {
            Snowpack snowpack = new Snowpack();

            snowpack.Name = fields[0];

            // Field 1 selects the layout of the remaining columns. A type that matches neither
            // branch below keeps only Name and SnowPackType.
            snowpack.SnowPackType = fields[1].ToSnowPackType();

            // The three surface types share columns 2 to 7. Column 8 becomes SNN0 for Plowable and
            // SD100 for Impervious or Pervious.
            if (snowpack.SnowPackType == SnowPackType.Plowable ||
                snowpack.SnowPackType == SnowPackType.Impervious ||
                snowpack.SnowPackType == SnowPackType.Pervious)
            {
                snowpack.Cmin = fields.GetField(2, 0d);
                snowpack.Cmax = fields.GetField(3, 0d);
                snowpack.Tbase = fields.GetField(4, 0d);
                snowpack.FWF = fields.GetField(5, 0d);
                snowpack.SD0 = fields.GetField(6, 0d);
                snowpack.FW0 = fields.GetField(7, 0d);

                if (snowpack.SnowPackType == SnowPackType.Plowable)
                {
                    snowpack.SNN0 = fields.GetField(8, 0d);
                }
                else
                {
                    snowpack.SD100 = fields.GetField(8, 0d);
                }
            }
            else if (snowpack.SnowPackType == SnowPackType.Removal)
            {
                snowpack.Dplow = fields.GetField(2, 0d);
                snowpack.Fout = fields.GetField(3, 0d);
                snowpack.Fimp = fields.GetField(4, 0d);
                snowpack.Fperv = fields.GetField(5, 0d);
                snowpack.Fimelt = fields.GetField(6, 0d);
                snowpack.Fsub = fields.GetField(7, 0d);
                snowpack.Scatch = fields.GetField(8, "");
            }

            return snowpack;

        }

    }
}
