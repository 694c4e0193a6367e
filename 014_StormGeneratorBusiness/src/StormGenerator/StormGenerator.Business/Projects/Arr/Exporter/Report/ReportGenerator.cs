/*
 * Builds the plain-text summary report by writing a fixed list of sections, in order header,
 * summary, infiltration and global storms, into one StringWriter. The header is given the same
 * list after it is filled, so it can print a table of contents from it.
 */
using System.Collections.Generic;
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report.Sections;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report
{   
    public class ReportGenerator
    {
        private readonly ExportData _dataToExport;
        private List<Sections.IReportSection> _reportSections;
        private readonly ArrProject _project;

        public ReportGenerator(ExportData dataToExport, ArrProject project)
        {
            _dataToExport = dataToExport;
            _project = project;
            _reportSections = new List<IReportSection>();
            var headerSection = new HeaderSection(dataToExport);
            _reportSections.Add(headerSection);
            _reportSections.Add(new SummarySection(dataToExport, project));
            _reportSections.Add(new InfiltrationSection(dataToExport));
            _reportSections.Add(new GlobalStormsSection(dataToExport));

            // This is the same list instance, so the header sees every section added above; entry
            // 0 is the header itself, which its table of contents skips.
            headerSection.ReportSections = _reportSections;
        }

        /// <summary>
        /// Each call writes all sections again and returns the full text; nothing is cached between
        /// calls.
        /// </summary>
        public string WriteReport()
        {
            using (StringWriter writer = new StringWriter())
            {
                foreach (var section in _reportSections)
                {
                    section.Write(writer);
                }

                return writer.ToString();
            }
        }
    }
}
