/*
 * Runs the storm-generation pipeline end to end on the small inputs in TestData. It checks the XPX
 * and report text that come out, and the project zip round trip. It also tests several calculation
 * and parsing rules directly with hand-picked numbers. NewProject selects two AEPs, one duration
 * and pre-burst. Generate runs the loader, export builder, XPX exporter and report generator in
 * that order, then stores both outputs in the project's data files. The zip test relies on that
 * last step, since it reads the stored XPX back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using ObdeTo.StormGenerator.Business.Infrastructure;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Xpx;
using ObdeTo.StormGenerator.Business.Projects.Arr.Helpers;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Parser;
using ObdeTo.StormGenerator.Business.Projects.Arr.Persistence;
using ObdeTo.StormGenerator.Business.Projects.Arr.Services.ProjectQuery;
using Xunit;
using PreBurstItem = ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input.PreBurstItem;
using PreBurstTable = ObdeTo.StormGenerator.Business.Projects.Arr.Models.Input.PreBurstTable;

namespace ObdeTo.StormGenerator.Business.Tests
{
    public class GenerateTests
    {
        /// <summary>
        /// Fills the three input files from TestData and selects the 1% and 20%* AEPs and the 1
        /// hour duration. These names appear as column headers and the row label in
        /// TestData.BomIfds, and the assertions below expect storms for exactly these.
        /// </summary>
        private static ArrProject NewProject(string fileName)
        {
            var project = new ArrProject(fileName);
            project.DataFiles.ArrDataHubText.Contents = TestData.DataHub;
            project.DataFiles.ArrTemporalPatternsIncrementsCsv.Contents = TestData.TemporalPatterns;
            project.DataFiles.BomIfds.Contents = TestData.BomIfds;
            project.Aeps.Add(new SelectableName { Name = "1%", IsSelected = true });
            project.Aeps.Add(new SelectableName { Name = "20%*", IsSelected = true });
            project.Durations.Add(new SelectableName { Name = "1 hour", IsSelected = true });
            // Pre-burst is what puts the extra leading step into each R_REIN series checked in
            // GenerateWritesStormsXpxAndReport.
            project.PreBurst.IsSelected = true;
            return project;
        }

        // ProjectActionsViewModel.GenerateExport: DataLoader -> ExportDataBuilder -> XpxExporterJalrivel -> ReportGenerator
        private static void Generate(ArrProject project, out string xpx, out string report)
        {
            var loader = new DataLoader(project);
            loader.Load();
            // Built from the data the loader has just read, so Load has to run first.
            var exportData = new ExportDataBuilder(project, loader.Data, false, null).Build();
            new XpxExporterJalrivel().Export(exportData, out xpx, out _, FileNameHelper.ExtractFileName(project.FileName));
            report = new ReportGenerator(exportData, project).WriteReport();
            // Keeping both outputs in the project's data files lets a later ArrProjectWriter.Write
            // carry them into the zip, where ProjectQueryService finds the XPX again.
            project.DataFiles.StormGeneratorXpx.Contents = xpx;
            project.DataFiles.StormGeneratorReport.Contents = report;
        }

        [Fact]
        public void GenerateWritesStormsXpxAndReport()
        {
            Generate(NewProject("test.arr.zip"), out var xpx, out var report);

            Assert.Contains("GLDBITEM \"Rainfall\" \"ECS_1pct_1hr_1\"", xpx);
            // 72.8 is the 1 hour, 1% depth in TestData.BomIfds.
            Assert.Contains("GLDBDATA R_RMULT \"Rainfall\" \"ECS_1pct_1hr_1\" 1 72.8", xpx);
            // one pre-burst step (ratio 0.05 of the 1% column) ahead of the pattern's increments
            Assert.Contains("GLDBDATA R_REIN \"Rainfall\" \"ECS_1pct_1hr_2\" 5 0.05 0.25 0.25 0.25 0.25", xpx);
            // The 20%* storm uses frequent pattern 201, whose increments 40,30,20,10 appear as 0.4
            // 0.3 0.2 0.1. It is led by 0.025, the ratio in the DataHub pre-burst row's 20 column.
            Assert.Contains("GLDBDATA R_REIN \"Rainfall\" \"ECS_20pct_1hr_1\" 5 0.025 0.4 0.3 0.2 0.1", xpx);
            // The infiltration name and initial loss come from the DataHub [LOSSES] section: an
            // initial loss of 28.0 mm and a continuing loss of 1.6 mm/h.
            Assert.Contains("GLDBDATA IC_INIT \"Infiltration\" \"ARR I=28,C=1.6\" 1 \"28\"", xpx);
            Assert.Contains("GLOBAL_STORM 1 1 \"ECS_1pct_1hr_2\" \"ECS_1pct_1hr\" \"1%\" \"ECS_1pct_1hr_2\" 0 1", xpx);
            // Three storms in all: the two rare patterns 101 and 102 for 1%, and the single
            // frequent pattern 201 for 20%*.
            Assert.Equal(3, xpx.Split('\n').Count(l => l.StartsWith("GLOBAL_STORM")));

            // Report columns are space-padded, so each line is trimmed before matching, and the
            // row is then split on runs of spaces.
            var lines = report.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Select(l => l.Trim()).ToList();
            Assert.Contains("Global Database Name: ARR I=28,C=1.6", lines);
            var row = lines.Single(l => l.StartsWith("ECS_20pct_1hr_1")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // "Frequent" is the pattern's AEP class, 40 matches the 1 hour 20%* IFD depth and
            // 0.025 is the pre-burst ratio.
            Assert.Equal(new[] { "ECS_20pct_1hr_1", "ECS_20pct_1hr", "ECsouth", "Frequent", "20%*", "1hr", "1", "40", "-", "1", "0.025", "1" }, row);
        }

        [Fact]
        public void ProjectZipIsWrittenAndReadBackAndItsXpxQueried()
        {
            // A Guid-named temp path keeps runs apart, and the finally block deletes the file even
            // when an assertion fails.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".arr.zip");
            try
            {
                var project = NewProject(file);
                // A non-default multiplier, so the value read back shows the round trip carried
                // it.
                project.BaseMultiplier = 1.5;
                Generate(project, out var xpx, out _);
                new ArrProjectWriter(project).Write();

                var read = new ArrProjectReader(file).Read();
                Assert.Equal(1.5, read.BaseMultiplier);
                Assert.Equal(new[] { "1%", "20%*" }, read.Aeps.Select(a => a.Name));
                Assert.Equal(TestData.BomIfds, read.DataFiles.BomIfds.Contents);
                // BomIFdsRare was never filled, and it reads back as null rather than as an empty
                // string.
                Assert.Null(read.DataFiles.BomIFdsRare.Contents);
                Assert.Equal(xpx, new ProjectQueryService(file).GetXpxFileContents());
            }
            finally
            {
                File.Delete(file);
            }
            // Once the file is gone, the query returns null instead of throwing.
            Assert.Null(new ProjectQueryService(file).GetXpxFileContents());
        }

        [Fact]
        public void ArfCalculatorRules()
        {
            var coeffs = new ArfCoefficients { A = 0.1 };   // long-duration ARF = 1 - A = 0.9 whatever the area and duration
            // An area of 1.0, an area of 30001 and a duration of 10081 min each give 1.0, meaning
            // no reduction.
            Assert.Equal(1.0, ArfCalculator.Calculate(coeffs, 1.0, 60, 0.01));
            Assert.Equal(1.0, ArfCalculator.Calculate(coeffs, 30001, 60, 0.01));
            Assert.Equal(1.0, ArfCalculator.Calculate(coeffs, 100, 10081, 0.01));
            Assert.Equal(0.7710, ArfCalculator.Calculate(coeffs, 100, 60, 0.01), 4);          // short-duration formula
            Assert.Equal(0.9, ArfCalculator.Calculate(coeffs, 100, 2880, 0.01), 10);          // long-duration formula
            Assert.Equal(0.9402, ArfCalculator.Calculate(coeffs, 5, 2880, 0.01), 4);          // 10 km² value scaled down
            Assert.Equal(0.9089, ArfCalculator.Calculate(coeffs, 100, 1080, 0.01), 4);         // 18 h: halfway between 12 h short (0.9179) and 24 h long (0.9)
        }

        [Fact]
        public void BomIfdWithTrailingNoteIsReadOnACommaDecimalSystem()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a comma as the decimal separator, so passing here shows that "72.8"
                // is read regardless of the thread culture. The finally block puts the culture
                // back for later tests on this thread.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                // A quoted note line after the table must not stop the two lookups below from
                // succeeding.
                var ifds = new DesignRainfallParser().Parse(TestData.BomIfds + "\n\"# The 50% AEP IFD does not correspond statistically with the 2 year ARI IFD.\"\n");
                Assert.Equal(72.8, ifds.Table.Lookup(60, 1));
                // 63.21 returns 20.1, the 30 min row's value under the 63.2% header.
                Assert.Equal(20.1, ifds.Table.Lookup(30, 63.21));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TemporalPatternRowThatCannotBeReadIsSkipped()
        {
            // The appended row gives "one hour" instead of a number of minutes. It is dropped and
            // the three good rows remain.
            var patterns = new TemporalPatternParser().Parse(TestData.TemporalPatterns + "301,one hour,15,ECsouth,rare,1,2\n");
            Assert.Equal(3, patterns.Count);
        }

        [Fact]
        public void PreBurstBetweenTwoTabulatedDurationsIsInterpolated()
        {
            var table = new PreBurstTable();
            // A single AEP column named "1", so each row holds one item, and the lookup's AEP
            // argument of 1 selects it.
            table.InitAepColumns(new[] { "1" });
            table.AddRow(60, new[] { new PreBurstItem(2.8, 0.05) });
            table.AddRow(90, new[] { new PreBurstItem(5.8, 0.08) });
            // 70 min lies a third of the way from 60 to 90. Depth is 2.8 + (5.8 - 2.8) / 3 = 3.8,
            // and ratio is 0.05 + (0.08 - 0.05) / 3 = 0.06.
            var item = table.GetPreBurstItem(70, 1);
            Assert.Equal(3.8, item.Depth, 10);
            Assert.Equal(0.06, item.Ratio, 10);
        }
    }
}
