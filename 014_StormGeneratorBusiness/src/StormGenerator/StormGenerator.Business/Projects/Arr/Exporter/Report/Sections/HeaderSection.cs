/*
 * Writes the report's opening block: an unnumbered title between separators, a SECTIONS list built
 * from ReportSections, then a closing separator. ReportSections must be assigned before Write is
 * called, as ReportGenerator does.
 */
using System.Collections.Generic;
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report.Sections
{
    public class HeaderSection : ReportSectionBase
    {
        public List<IReportSection> ReportSections { get; set; }


        public HeaderSection(ExportData dataToExport) : base(dataToExport)
        {
            Title = "LANBEVEL ARR Storm Generator - Summary Report";
            // Makes SectionHelper print the title without a "N. " prefix.
            ShowSectionNumber = false;
        }

        public override void Write(TextWriter writer)
        {
            SectionHelper.WriteSectionTitle(writer, this);
            WriteGeneratorVersion(writer);
            WriteCurrentDate(writer);
            WriteSectionsTableOfContents(writer); 
            SectionHelper.WriteSectionEnd(writer);
        }

        private void WriteGeneratorVersion(TextWriter writer)
        {
        }

        private void WriteCurrentDate(TextWriter writer)
        {
        }

        private void WriteSectionsTableOfContents(TextWriter writer)
        {
            writer.WriteLine("SECTIONS");

            // Starts at 1 to skip entry 0, which is this header in the list ReportGenerator
            // builds. The output is lines like "  1.  SUMMARY" and "  3.  GLOBAL STORMS", numbered
            // by each section's SectionNumber rather than its position.
            for (int i = 1; i < ReportSections.Count; i++)
            {
                var section = ReportSections[i];
                writer.WriteLine($"  {section.SectionNumber}.  {section.Title}");
            }
        }
    }
}
