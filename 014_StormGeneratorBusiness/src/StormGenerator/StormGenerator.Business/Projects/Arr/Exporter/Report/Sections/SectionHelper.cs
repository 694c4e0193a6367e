/*
 * Static text helpers shared by the sections. The title block is a separator, an optional "N. "
 * prefix and the title, then a separator followed by a blank line. The section end is a separator
 * and a blank line, and there is a dash line of any length.
 */
using System;
using System.IO;
using System.Text;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report.Sections
{
    public static class SectionHelper
    {
        public const string Separator = "-------------------------------------------------------------------------------";

        public static void WriteSectionTitle(TextWriter writer, IReportSection section)
        {
            writer.WriteLine(Separator);
            // For example, section number 2 with its title gives "2. INFILTRATION GLOBAL
            // DATABASE"; when ShowSectionNumber is false, only the title is written.
            string sectionNumber = section.ShowSectionNumber ? section.SectionNumber + ". " : "";
            writer.WriteLine(sectionNumber + section.Title);
            // Appending NewLine before WriteLine leaves one blank line after the separator.
            writer.WriteLine(Separator + Environment.NewLine);
        }

        public static void WriteSectionEnd(TextWriter writer)
        {
            writer.WriteLine(Separator + Environment.NewLine);
        }

        /// <summary>
        /// Writes exactly length dashes; zero or a negative length writes an empty line.
        /// </summary>
        public static void WriteSeparatorLine(TextWriter writer, int length)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                builder.Append('-');
            }
            writer.WriteLine(builder.ToString());
        }
    }
}
