/*
 * Writes small ISIS .dat files and point or line shapefiles into a temporary folder for each test
 * instance. It runs IsisToSwmm.Convert on them and checks the XPX lines written, the log and the
 * result code. F and L build the fixed-width fields the units use. Dat wraps the units in header
 * lines and a final INITIAL CONDITIONS line. Shapefile writes features through NetTopologySuite.
 * River and Culvert are shared unit sequences, and the test that changes River edits a copy. One
 * test reruns two others under a comma-decimal culture.
 */
using System;
using System.IO;
using System.Linq;
using isis_to_xpx_lib.Converter;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Xunit;

namespace isis_to_xpx_lib.Tests
{
    public class IsisToSwmmTests : IDisposable
    {
        /// <summary>
        /// Created when the field initialiser runs, once per test instance. Dispose removes it
        /// recursively.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Doubles become three-decimal invariant text right-aligned in 10 columns, and anything
        /// else is left-aligned in 10. For example, F(50.0, "LEFT") gives "    50.000" followed by
        /// "LEFT      ".
        /// </summary>
        private static string F(params object[] values)
        {
            return string.Concat(values.Select(v => v is double d ? d.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture).PadLeft(10) : $"{v,-10}"));
        }

        /// <summary>
        /// Each label is left-aligned in 12 columns. L("RS1", "C1") is "RS1" plus 9 spaces, then
        /// "C1" plus 10.
        /// </summary>
        private static string L(params string[] labels)
        {
            return string.Concat(labels.Select(l => l.PadRight(12)));
        }

        private string Dat(params string[] units)
        {
            var path = Path.Combine(_dir, "model.dat");
            File.WriteAllLines(path, new[] { "test model", "#REVISION#1", "END GENERAL" }.Concat(units).Concat(new[] { "INITIAL CONDITIONS" }));
            return path;
        }

        private string Shapefile(string name, params IFeature[] features)
        {
            var path = Path.Combine(_dir, name);
            NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures(features, path);
            return path;
        }

        private static IFeature Node(string name, double x, double y)
        {
            // The NODE_ID attribute carries the unit label, which is how RS1 and RS2 get their
            // shapefile positions.
            return new Feature(new Point(x, y), new AttributesTable { { "NODE_ID", name } });
        }

        /// <summary>
        /// Section RS1 has a 50.0 field, then a point count of 3, then three points. Each point's
        /// second field is its elevation (12, 10, 12.5, as in the EL line checked later), with LEFT
        /// and RIGHT on the end points.
        /// </summary>
        private static readonly string[] River =
        {
            "RIVER", "SECTION", L("RS1"), F(50.0), F(3),
            F(0.0, 12.0, 0.04, 1.0, "LEFT"), F(2.0, 10.0, 0.03, 1.0), F(4.0, 12.5, 0.04, 1.0, "RIGHT")
        };

        /// <summary>
        /// A culvert inlet from RS1 and two circular conduits (inverts 9.8 and 9.6, depth 1.2),
        /// then an outlet to RS2, an open junction and a two-point section RS2. The first conduit's
        /// 20.0 becomes the link's LEN.
        /// </summary>
        private static readonly string[] Culvert =
        {
            "CULVERT", "INLET", L("RS1", "C1"), F(0.5, 2.0, 0.04, 0.7, 0.5), F(0.0),
            "CONDUIT", "CIRCULAR", L("C1"), F(20.0), "MANNING", F(9.8, 1.2), F(0.015, 0.013),
            "CONDUIT", "CIRCULAR", L("C2"), F(0.0), "MANNING", F(9.6, 1.2), F(0.015, 0.013),
            "CULVERT", "OUTLET", L("C2", "RS2"), F(1.0),
            "JUNCTION", "OPEN", L("RS2", "RS2a"),
            "RIVER", "SECTION", L("RS2"), F(0.0), F(2), F(0.0, 11.0, 0.04, 1.0), F(3.0, 9.0, 0.04, 1.0)
        };

        [Fact]
        public void Convert_WritesNodesLinksAndData()
        {
            var river = River.ToList();
            river[3] = F(0.0); // RS1 ends its reach at the culvert inlet
            // The leading BRIDGE unit is not converted, only logged, as the last assertion checks.
            var dat = Dat(new[] { "BRIDGE", "USBPR1978", L("B1", "B2") }.Concat(river).Concat(Culvert).ToArray());
            var nodes = Shapefile("nodes.shp", Node("RS1", 100, 200), Node("RS2", 130, 240));
            var xpx = Path.Combine(_dir, "model.xpx");

            var converter = new IsisToSwmm();
            Assert.Equal(IsisToSwmmResult.Success, converter.Convert(dat, nodes, null, xpx));

            var lines = File.ReadAllLines(xpx);
            // Each dummy node is placed 10 east of the named node listed after it: dummy0 at
            // 110,200 next to RS1 at 100,200, and dummy6 at 140,240 next to RS2.
            Assert.Equal(new[] { "NODE 134 \"dummy0\" 110 200 ", "NODE 134 \"RS1\" 100 200 ", "NODE 134 \"dummy6\" 140 240 ", "NODE 134 \"RS2\" 130 240 " },
                lines.Where(l => l.StartsWith("NODE")));
            // The culvert, its conduits and the junction become a single link from RS1 to RS2.
            Assert.Equal(new[] { "LINK 136 \"L_RS1\" \"RS1\" \"RS2\" " }, lines.Where(l => l.StartsWith("LINK")));
            // Z is the section's lowest elevation (10), and GRELEV is its highest (12.5).
            Assert.Contains("DATA Z \"RS1\" 0 1 10", lines);
            Assert.Contains("DATA GRELEV \"RS1\" 0 1 12.5", lines);
            Assert.Contains("DATA Z \"dummy0\" 0 1 10", lines);
            // a junction after the culvert outlet is placed by the river section after it
            Assert.Contains("DATA Z \"dummy6\" 0 1 9", lines);
            Assert.Contains("DATA NKLASS \"L_RS1\" 0 1 1 ", lines);
            Assert.Contains("DATA LEN \"L_RS1\" 0 1 20 ", lines);
            Assert.Contains("DATA ZP1 \"L_RS1\" 0 1 9.8 ", lines);
            Assert.Contains("DATA ZP2 \"L_RS1\" 0 1 9.6 ", lines);
            Assert.Contains("DATA DEEP \"L_RS1\" 0 1 1.2 ", lines);
            Assert.Contains("DATA PLC \"L_RS1\" 0 1 0.5 ", lines);
            Assert.Contains("DATA GEOFF \"L_RS1\" 0 1 1 ", lines);
            // With no link shapefile the label centre is the midpoint of the two nodes: (100 +
            // 130) / 2 = 115.
            Assert.Contains("DATA LINK_LABEL_CENTERX \"L_RS1\" 0 1 115 ", lines);
            Assert.Contains(converter.GetLogLines, l => l.Contains("'BRIDGE' is an Unsupported unit type"));
        }

        [Fact]
        public void Convert_RiverReachGivesNaturalLinkPlacedByLinkShapefile()
        {
            var dat = Dat(River.Concat(new[] { "RIVER", "SECTION", L("RS2"), F(0.0), F(2), F(0.0, 11.0, 0.04, 1.0), F(3.0, 9.0, 0.04, 1.0) }).ToArray());
            var nodes = Shapefile("nodes.shp", Node("RS1", 0, 0), Node("RS2", 40, 0));
            // The path detours through y = 30, with a total length of 30 + 40 + 30 = 100. Its
            // halfway point at length 50 is (20, 30), which matches the label centre checked
            // below.
            var path = new LineString(new[] { new Coordinate(0, 0), new Coordinate(0, 30), new Coordinate(40, 30), new Coordinate(40, 0) });
            var links = Shapefile("links.shp", new Feature(path, new AttributesTable { { "US_NODE", "RS1" }, { "DS_NODE", "RS2" } }));
            var xpx = Path.Combine(_dir, "model.xpx");

            Assert.Equal(IsisToSwmmResult.Success, new IsisToSwmm().Convert(dat, nodes, links, xpx));

            var lines = File.ReadAllLines(xpx);
            Assert.Contains("DATA NATS_SHAPE \"L_RS1\" 0 1 \"S_RS1\" ", lines);
            // EL lists the three RS1 elevations in order. XNCH is 0.03, the roughness of the
            // middle point between the 0.04 LEFT and RIGHT points.
            Assert.Contains("GLDBDATA EL \"Natural Section Shape\" \"S_RS1\" 3 12 10 12.5 ", lines);
            Assert.Contains("GLDBDATA NSGD_XNCH \"Natural Section Shape\" \"S_RS1\" 1 0.03 ", lines);
            Assert.Contains("DATA LINK_LABEL_CENTERX \"L_RS1\" 0 1 20 ", lines);
            Assert.Contains("DATA LINK_LABEL_CENTERY \"L_RS1\" 0 1 30 ", lines);
        }

        [Fact]
        public void Convert_WritesPointDecimalsUnderCommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE would write 12.5 as 12,5, and the reused assertions expect point decimals. F
            // formats with the invariant culture, so the input text is the same as in the other
            // runs.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Convert_WritesNodesLinksAndData();
                Convert_RiverReachGivesNaturalLinkPlacedByLinkShapefile();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Convert_NodeWithoutShapefilePointTakesLowestCrossSectionPoint()
        {
            // After its empty marker, each point carries two more values that act as its position.
            // The middle point, which has the lowest elevation of 10.0, sits at 502, 701.
            var dat = Dat("RIVER", "SECTION", L("RS1"), F(0.0), F(3),
                F(0.0, 12.0, 0.04, 1.0, "", 500.0, 700.0), F(2.0, 10.0, 0.03, 1.0, "", 502.0, 701.0), F(4.0, 11.0, 0.04, 1.0, "", 504.0, 702.0));
            // The shapefile holds only OTHER, so RS1 has no point of its own and is placed from
            // its cross section.
            var nodes = Shapefile("nodes.shp", Node("OTHER", 1, 1));
            var xpx = Path.Combine(_dir, "model.xpx");

            Assert.Equal(IsisToSwmmResult.Success, new IsisToSwmm().Convert(dat, nodes, null, xpx));

            Assert.Contains("NODE 134 \"RS1\" 502 701 ", File.ReadAllLines(xpx));
        }

        [Fact]
        public void Convert_MissingNodeShapefile()
        {
            var dat = Dat(River);

            // A missing node shapefile is reported through the result code rather than as an
            // exception.
            var result = new IsisToSwmm().Convert(dat, Path.Combine(_dir, "missing.shp"), null, Path.Combine(_dir, "model.xpx"));

            Assert.Equal(IsisToSwmmResult.ShapefileNodesFileNotFound, result);
        }
    }
}
