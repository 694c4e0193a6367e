/*
 * A report section's title, its number, whether that number is shown, and the writing of its text.
 */
using System.IO;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report.Sections
{
    public interface IReportSection
    {
        string Title { get; }
        int SectionNumber { get; }
        bool ShowSectionNumber { get; }
        void Write(TextWriter writer);
    }
}
