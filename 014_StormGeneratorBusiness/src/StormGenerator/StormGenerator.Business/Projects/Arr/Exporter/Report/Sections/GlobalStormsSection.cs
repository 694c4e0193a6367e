/*
 * Writes section 3 of the report: a three-line column heading framed by dashed lines as wide as
 * the heading, then one line per StormReportRow in list order. Heading and rows share one format
 * string, so the columns line up as long as each value fits its width.
 */
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report.Sections
{
    public class GlobalStormsSection : ReportSectionBase
    {
        /// <summary>
        /// Positive widths right-align each value; the widths add up to 20+22+16+12+5×10+3×12 = 156
        /// characters. A longer value is not truncated and pushes the later columns to the right.
        /// </summary>
        const string StormRowFormat = "{0,20}{1,22}{2,16}{3,12}{4,10}{5,10}{6,10}{7,10}{8,10}{9,12}{10,12}{11,12}";

        public GlobalStormsSection(ExportData dataToExport) : base(dataToExport)
        {
            Title = "GLOBAL STORMS";
            SectionNumber = 3;
        }

        public override void Write(TextWriter writer)
        {
            SectionHelper.WriteSectionTitle(writer, this);
            WriteStormsTitleRow(writer);
            WriteStorms(writer);
        }

        private int WriteStormsTitleRow(TextWriter writer)
        {
            var line1 = string.Format(StormRowFormat, "Storm Name", "Ensemble Name", "TP Region", "Design", "AEP",
                "Duration", "Pattern", "IFD", "ARF", "Base", "Pre-Burst", "No. of Pre-");

            var line2 = string.Format(StormRowFormat, "", "", "", "Rainfall", "", "", "Number", "", "", "Multiplier",
                "Ratio", "Burst Depth");

            var line3 = string.Format(StormRowFormat, "", "", "", "Class", "", "", "", "", "", "", "", "Timesteps");

            // The dash count comes from line1's length, which is 156 unless a heading word
            // overflows its column.
            SectionHelper.WriteSeparatorLine(writer, line1.Length);
            writer.WriteLine(line1);
            writer.WriteLine(line2);
            writer.WriteLine(line3);
            SectionHelper.WriteSeparatorLine(writer, line1.Length);

            return line1.Length;
        }

        private void WriteStorms(TextWriter writer)
        {
            // An empty list leaves the heading with no rows under it; null fields are formatted as
            // empty text.
            foreach (var row in DataToExport.StormReportRows)
            {
                WriteStorm(writer, row);
            }
        }

        private void WriteStorm(TextWriter writer, StormReportRow row)
        {
            var line = string.Format(StormRowFormat,
                row.StormName,
                row.EnsembleName,
                row.TemporalPatternRegion,
                row.DesignRainfallClass,
                row.AEP,
                row.Duration,
                row.PatternNumber,
                row.Ifd,
                row.Arf,
                row.BaseMultiplier,
                row.PreBurstRatio,
                row.NoPreBurstTimesteps);

            writer.WriteLine(line);
        }
    }
}
