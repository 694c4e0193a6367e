/*
 * Runs the SWMM .inp to XPX converter through its command-line entry and checks lines in the .xpx
 * and .out files it writes. Each test gets its own temporary folder, which Dispose deletes along
 * with its contents. Inp builds a small network whose rain gauge can point at any series name, and
 * some tests change it by string replacement. The tests cover one file, a folder into an output
 * folder, a gauge with no matching series, rain timing, culture and a missing input.
 */
using Lanbevel.EpaSwmmReaderLib.Presentation.Infrastructure;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Lanbevel.EpaSwmmReaderLib.Tests
{
    // The command-line job of the converter (-f / -d -o), entered at CommandLineHelper.RunFromArgs,
    // the first step of Bootstrapper.Run that is free of WPF types.
    public class CommandLineTests : IDisposable
    {
        /// <summary>
        /// The folder name is unique per instance, and xUnit creates a new instance for each test,
        /// so tests never share files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "epaswmm-" + Guid.NewGuid().ToString("N"));

        public CommandLineTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        // A small network: two junctions, an outfall, a storage node, two conduits, a pump, an orifice,
        // a weir, a rain gauge with its time series and a subcatchment with a polygon.
        private static string Inp(string gaugeSeries = "TS1") => string.Join(Environment.NewLine,
            "[TITLE]", "Small test network", "",
            "[OPTIONS]", "FLOW_UNITS CMS", "INFILTRATION HORTON", "LINK_OFFSETS DEPTH",
            "START_DATE 01/01/2020", "START_TIME 00:00:00", "END_DATE 01/01/2020", "END_TIME 06:00:00",
            "REPORT_STEP 00:15:00", "ROUTING_STEP 0:00:30", "",
            "[RAINGAGES]", ";Name Format Interval SCF Source", "RG1 INTENSITY 0:15 1.0 TIMESERIES " + gaugeSeries, "",
            "[SUBCATCHMENTS]", "S1 RG1 J1 2.5 40 100 0.5 0", "",
            "[SUBAREAS]", "S1 0.013 0.1 1.5 5 25 OUTLET", "",
            "[JUNCTIONS]", "J1 100.5 3 0 0 0", "J2 99.0 3 0 0 0", "",
            "[OUTFALLS]", "O1 97.0 FREE NO", "",
            "[STORAGE]", "SU1 98.0 4 0 FUNCTIONAL 1000 0 0 0 0", "",
            "[CONDUITS]", "C1 J1 J2 120 0.013 0 0 0 0", "C2 J2 O1 80 0.015 0.2 0 0 0", "",
            "[PUMPS]", "P1 SU1 J2 PC1 ON 1.5 0.5", "",
            "[ORIFICES]", "OR1 J2 SU1 SIDE 0.3 0.65 NO 0", "",
            "[WEIRS]", "W1 SU1 O1 TRANSVERSE 2.5 3.33 NO 0 0", "",
            "[XSECTIONS]", "C1 CIRCULAR 0.6 0 0 0 1", "C2 RECT_CLOSED 0.8 1.2 0 0 1",
            "OR1 CIRCULAR 0.3 0 0 0", "W1 RECT_OPEN 1.0 2.0 0 0", "",
            "[CURVES]", "PC1 Pump4 0 0", "PC1 2 0.1", "",
            "[TIMESERIES]", "TS1 0:00 0.0", "TS1 0:15 12.5", "TS1 0:30 4.0", "",
            "[COORDINATES]", "J1 100.5 200.25", "J2 150 200", "O1 250 200", "SU1 200 250", "",
            "[VERTICES]", "C1 125 210", "",
            "[POLYGONS]", "S1 90 190", "S1 110 190", "S1 110 230", "");

        [Fact]
        public void OneFileIsConvertedToXpxAndSummaryReportBesideIt()
        {
            string inp = Path.Combine(_dir, "net.inp");
            File.WriteAllText(inp, Inp());

            Assert.True(CommandLineHelper.RunFromArgs(new[] { "-f", inp }));

            string[] xpx = File.ReadAllLines(Path.Combine(_dir, "net.xpx"));
            Assert.Contains("NODE 133 \"SU1\" 200.000 250.000", xpx);
            Assert.Contains("LINK 136 \"C1\" \"J1\" \"J2\"", xpx);
            // The orifice OR1 between J2 and SU1 is written as the link "Multi_1", not under its
            // own name.
            Assert.Contains("LINK 138 \"Multi_1\" \"J2\" \"SU1\"", xpx);
            // conduit inverts: node invert + offset (LINK_OFFSETS DEPTH)
            Assert.Contains("DATA ZP1 \"C2\" 0 1 99.200", xpx);
            // 0.600 is the first geometry value on C1's XSECTIONS line.
            Assert.Contains("DATA DEEP \"C1\" 0 1 0.600", xpx);
            Assert.Contains("DATA ORIFNAME \"Multi_1\" 1 1 \"OR1\"", xpx);
            // 100.500 equals SU1's invert of 98.0 plus the 2.5 on W1's line.
            Assert.Contains("DATA YCREST \"Multi_2\" 1 1 100.500", xpx);
            Assert.Contains("DATA PCURVE \"Multi_3\" 1 1 \"PC1\"", xpx);
            // TS1's three values, 0.0, 12.5 and 4.0, are written with four decimals.
            Assert.Contains("GLDBDATA R_RAIN \"Rainfall\" \"RG1\" 3 0.0000 12.5000 4.0000", xpx);
            // ROUTING_STEP 0:00:30 is written in seconds.
            Assert.Contains("DATA DELT \"\" 0 1 30.000", xpx);
            // the vertex list names the declared link
            Assert.Contains("VERTEX_START LINK \"C1\"", xpx);
            // S1 drains to J1, so the catchment record is tied to J1.
            Assert.Contains("CATCHMENT \"J1\" 1 3", xpx);

            string[] report = File.ReadAllLines(Path.Combine(_dir, "net.out"));
            Assert.Equal("EPA-SWMM 5.x to XPX Converter", report[0]);
            Assert.Contains("Reading section: XSECTIONS", report);
            Assert.Contains("  Multi_3 138", report);
            Assert.Contains("      P1, 1, Pump", report);
        }

        [Fact]
        public void FolderIsConvertedIntoOutputFolder()
        {
            string outDir = Path.Combine(_dir, "out");
            Directory.CreateDirectory(outDir);
            File.WriteAllText(Path.Combine(_dir, "a.inp"), Inp());
            // The text file must be skipped, since only the .inp file gets outputs.
            File.WriteAllText(Path.Combine(_dir, "notes.txt"), "not an inp file");

            Assert.True(CommandLineHelper.RunFromArgs(new[] { "-d", _dir, "-o", outDir }));

            // The output folder must hold exactly the two files for a.inp.
            Assert.Equal(new[] { "a.out", "a.xpx" }, Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n));
            // With -o, nothing is written beside the input.
            Assert.False(File.Exists(Path.Combine(_dir, "a.xpx")));
            Assert.Contains("LINK 136 \"C2\" \"J2\" \"O1\"", File.ReadAllLines(Path.Combine(outDir, "a.xpx")));
        }

        [Fact]
        public void GaugeWithUnknownTimeSeriesIsReportedAndLeftOut()
        {
            string inp = Path.Combine(_dir, "typo.inp");
            // The gauge names TS9, which has no series in the file.
            File.WriteAllText(inp, Inp("TS9"));
            var console = new StringWriter();
            var stdout = Console.Out;
            // Console output is captured so the warning can be checked, and it is restored in
            // finally so a failed assert does not leave later tests writing into this
            // StringWriter.
            Console.SetOut(console);
            try
            {
                // A missing series does not make the run return false.
                Assert.True(CommandLineHelper.RunFromArgs(new[] { "-f", inp }));
            }
            finally
            {
                Console.SetOut(stdout);
            }

            Assert.Contains("COULDN'T find a TIMESERIES for GAGE: RG1", console.ToString());
            string xpx = File.ReadAllText(Path.Combine(_dir, "typo.xpx"));
            // The gauge is left out, but the rest of the network, such as link C1, is still
            // written.
            Assert.DoesNotContain("GLDBITEM \"Rainfall\"", xpx);
            Assert.Contains("LINK 136 \"C1\" \"J1\" \"J2\"", xpx);
        }

        [Fact]
        public void RainTimesCountFromTheSimulationStart()
        {
            // START_TIME 06:00: the undated series TS1 is timed from the start, the dated TS2 from its dates
            string inp = Path.Combine(_dir, "six.inp");
            // With the start at 06:00, TS1's 0:00, 0:15 and 0:30 become 0.00, 0.25 and 0.50 hours,
            // and TS2's 07:00 and 07:30 become 1.00 and 1.50 hours after the start.
            File.WriteAllText(inp, Inp().Replace("START_TIME 00:00:00", "START_TIME 06:00:00")
                .Replace("TIMESERIES TS1", "TIMESERIES TS1" + Environment.NewLine + "RG2 INTENSITY 0:30 1.0 TIMESERIES TS2")
                .Replace("[TIMESERIES]", "[TIMESERIES]" + Environment.NewLine + "TS2 01/01/2020 07:00 5.0" + Environment.NewLine + "TS2 01/01/2020 07:30 2.0"));

            Assert.True(CommandLineHelper.RunFromArgs(new[] { "-f", inp }));

            string[] xpx = File.ReadAllLines(Path.Combine(_dir, "six.xpx"));
            Assert.Contains("GLDBDATA R_TRAIN \"Rainfall\" \"RG1\" 3 0.00 0.25 0.50", xpx);
            Assert.Contains("GLDBDATA R_TRAIN \"Rainfall\" \"RG2\" 2 1.00 1.50", xpx);
        }

        [Fact]
        public void SeriesOfSeveralPairsAndLongStepsAreRead()
        {
            // TS3 holds two time/value pairs on one undated line and follows the dated TS2; a step of more than a day in seconds
            string inp = Path.Combine(_dir, "pairs.inp");
            // DRY_STEP 90000 seconds is 25 hours, and TS3's one line holds two time/value pairs,
            // 0:00 1.0 and 0:30 2.0.
            File.WriteAllText(inp, Inp().Replace("REPORT_STEP", "DRY_STEP 90000.0" + Environment.NewLine + "REPORT_STEP")
                .Replace("TIMESERIES TS1", "TIMESERIES TS1" + Environment.NewLine + "RG2 VOLUME 0:30 1.0 TIMESERIES TS3")
                .Replace("[TIMESERIES]", "[TIMESERIES]" + Environment.NewLine + "TS2 02/01/2020 07:00 5.0" + Environment.NewLine + "TS3 0:00 1.0 0:30 2.0"));

            Assert.True(CommandLineHelper.RunFromArgs(new[] { "-f", inp }));

            string[] xpx = File.ReadAllLines(Path.Combine(_dir, "pairs.xpx"));
            // Both of TS3's pairs are read, so RG2 gets two values and two times.
            Assert.Contains("GLDBDATA R_RAIN \"Rainfall\" \"RG2\" 2 1.0000 2.0000", xpx);
            Assert.Contains("GLDBDATA R_TRAIN \"Rainfall\" \"RG2\" 2 0.00 0.50", xpx);
            Assert.Contains("GLDBDATA R_BDATE \"Rainfall\" \"RG2\" 2 2020001 2020001", xpx);
            // The dry step is written as the full 90000 seconds.
            Assert.Contains("DATA R_DRY \"\" 0 1 90000.000", xpx);
        }

        [Fact]
        public void NumbersAreWrittenWithPointsUnderCommaCulture()
        {
            string inp = Path.Combine(_dir, "de.inp");
            File.WriteAllText(inp, Inp());
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma; the output must still use points, and the old
            // culture is put back in finally.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.True(CommandLineHelper.RunFromArgs(new[] { "-f", inp }));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            string[] xpx = File.ReadAllLines(Path.Combine(_dir, "de.xpx"));
            Assert.Contains("GLDBDATA R_TRAIN \"Rainfall\" \"RG1\" 3 0.00 0.25 0.50", xpx);
            Assert.Contains("GLDBDATA R_RAIN \"Rainfall\" \"RG1\" 3 0.0000 12.5000 4.0000", xpx);
            Assert.Contains("NODE 133 \"SU1\" 200.000 250.000", xpx);
            Assert.Contains("DATA DELT \"\" 0 1 30.000", xpx);
        }

        [Fact]
        public void MissingInputFileGivesFalse()
        {
            // A path that does not exist makes the run return false.
            Assert.False(CommandLineHelper.RunFromArgs(new[] { "-f", Path.Combine(_dir, "none.inp") }));
        }
    }
}
