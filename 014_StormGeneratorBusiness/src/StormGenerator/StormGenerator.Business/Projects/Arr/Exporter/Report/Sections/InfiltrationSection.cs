/*
 * Writes section 2, which shows one of three outcomes for the storm loss: a no-loss line, an arid
 * notice, or the database name and both loss values. A blank line follows. These are the same two
 * cases in which the XPX exporter writes no infiltration database.
 */
using System.IO;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report.Sections
{
    public class InfiltrationSection : ReportSectionBase
    {
        const string AridLossesMsg = "Storm Losses are in an arid area, and have not been imported due to insufficient data";

        public InfiltrationSection(ExportData dataToExport) : base(dataToExport)
        {
            Title = "INFILTRATION GLOBAL DATABASE";
            SectionNumber = 2;
        }

        public override void Write(TextWriter writer)
        {
            SectionHelper.WriteSectionTitle(writer, this);

            var loss = DataToExport.StormLoss;

            // Null is checked before IsArid is read, so a missing loss never gets dereferenced.
            if (loss == null)
            {
                writer.WriteLine("No Storm Losses.");
            }
            else if (loss.IsArid)
            {
                writer.WriteLine(AridLossesMsg);
            }
            else
            {
                writer.WriteLine("Global Database Name: " + loss.Name);
                writer.WriteLine($"Initial Loss:         {loss.InitialLoss}");
                writer.WriteLine($"Continuing Loss:      {loss.ContinuingLoss}");
            }
            writer.WriteLine("");
        }
    }
}
