/*
 * Writes section 1 from the project object: the input file names, coordinates and base multiplier,
 * then the selected AEPs, durations and option flags, then the project file name. Write stores the
 * writer in a field so the private helpers can reach it. Those helpers therefore work only during
 * a Write call. Labels are padded with spaces so the values line up in columns.
 */
using System.IO;
using System.Linq;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models;
using ObdeTo.StormGenerator.Business.Projects.Arr.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Report.Sections
{
    public class SummarySection : ReportSectionBase
    {
        private const string Pad = "        ";
        private ArrProject _project;
        /// <summary>
        /// Replaced at the start of every Write; a helper run before the first Write would find it
        /// null.
        /// </summary>
        private TextWriter _writer;

        public SummarySection(ExportData dataToExport, ArrProject project) : base(dataToExport)
        {
            Title = "SUMMARY";
            SectionNumber = 1;
            _project = project;
        }

        public override void Write(TextWriter writer)
        {
            _writer = writer;
            SectionHelper.WriteSectionTitle(writer, this);

            // Writes information about all input files
            WriteInputs();

            // Writes information about Ensembles/AEPs/ARF/Durations/Rainfall Depths of selected Storms
            WriteSelectedExportDataSummary();

            // Writes the project file name
            WriteOutputs();
        }

        private void WriteInputs()
        {
            _writer.WriteLine("INPUT DATA:");
            WriteEmptyLine();

            WriteFileName("ARR Data Hub Text File",
                _project.DataFiles.ArrDataHubText.FileName);

            WriteFileName("Temporal Patterns Increments",
                _project.DataFiles.ArrTemporalPatternsIncrementsCsv.FileName);

            WriteFileName("BOM Design Rainfall - Very Frequent",
                _project.DataFiles.BomIfdsVeryFrequent.FileName);

            WriteFileName("BOM Design Rainfall - Frequent and Infrequent",
                _project.DataFiles.BomIfds.FileName);

            WriteFileName("BOM Design Rainfall - Rare",
                _project.DataFiles.BomIFdsRare.FileName);

            // The ARF increments file is listed only when ARFs are selected and patterns are used.
            if (_project.Arfs.IsSelected && _project.Arfs.UsePatterns)
            {
                WriteFileName("ARF Increments File",
                    _project.DataFiles.ArfTemporalPatternsCsv.FileName);
            }

            // Coordinates and the base multiplier are printed with their default ToString text.
            WriteLine("Latiude:            " + _project.DownloadConfig.Latitude);
            WriteLine("Longitude:          " + _project.DownloadConfig.Longitude);
            WriteLine("");
            WriteLine("Base Multiplier:    " + _project.BaseMultiplier);
            WriteEmptyLine();
            WriteEmptyLine();
        }

        /// <summary>
        /// A null or empty file name skips the whole block, so inputs absent from the project leave
        /// no lines at all.
        /// </summary>
        private void WriteFileName(string title, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            WriteLine(title + ":");
            WriteLine("          FILENAME: " + fileName);
            WriteEmptyLine();
        }

        private void WriteSelectedExportDataSummary()
        {
            WriteLine("SELECTED DATA:");
            WriteLine("");

            // Names are joined with ", "; an empty selection prints the label with nothing after
            // it.
            var aepStrings = _project.Aeps.Select(s => s.Name).ToArray();
            var aepsAsString = string.Join(", ", aepStrings);
            WriteLine("        AEPs:" + aepsAsString);
            WriteLine("");

            var durationsStrings = _project.Durations.Select(s => s.Name).ToArray();
            var durationsAsString = string.Join(", ", durationsStrings);
            WriteLine("        Durations: " + durationsAsString);
            WriteEmptyLine();

            // Booleans print as "True" or "False".
            WriteLine("Applied ARFs:                          " + _project.Arfs.IsSelected);
            // The depth and pattern flags are printed only when ARFs are selected.
            if (_project.Arfs.IsSelected)
            {
                WriteLine("        Depths:                        " + _project.Arfs.UseDepths);
                WriteLine("        Patterns:                      " + _project.Arfs.UsePatterns);
            }

            WriteLine("Applied Pre-Burst Conditions:          " + _project.PreBurst.IsSelected);
            WriteEmptyLine();

            WriteLine("Includes Global Storm Definitions:     " + _project.ExportOptions.GlobalStorms);
            WriteLine("Includes Rainfall Global Databases:    " + _project.ExportOptions.Rainfall);
            WriteLine("Includes Infiltration Global Database: " + _project.ExportOptions.Infiltration);
            WriteEmptyLine();
            WriteEmptyLine();
        }

        private void WriteOutputs()
        {
            WriteLine("PROJECT FILENAME:");
            WriteEmptyLine();

            WriteLine("Project File Name: " + _project.FileName);
            WriteEmptyLine();
            WriteEmptyLine();
            WriteEmptyLine();
        }

        void WriteEmptyLine()
        {
            _writer.WriteLine("");
        }

        void WriteLine(string line)
        {
            _writer.WriteLine(line);
        }
    }
}
