/*
 * Shared state for report sections: the export data, title, number and whether the number is
 * shown, which is true by default. Write does nothing here, so a subclass that does not override
 * it adds nothing to the report.
 */
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report.Sections
{
    public abstract class ReportSectionBase : IReportSection
    {
        protected ExportData DataToExport { get; }
        public string Title { get; protected set; }
        public int SectionNumber { get; protected set; }
        public bool ShowSectionNumber { get; protected set; }

        public ReportSectionBase(ExportData dataToExport)
        {
            DataToExport = dataToExport;
            ShowSectionNumber = true;
        }

        public virtual void Write(TextWriter writer)
        {
            
        }
    }
}
