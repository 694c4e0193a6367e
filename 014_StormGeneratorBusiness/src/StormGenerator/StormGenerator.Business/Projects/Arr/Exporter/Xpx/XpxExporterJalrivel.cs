/*
 * Turns ExportData into XPX text, in this order: a header that forces the global storms flag, one
 * rainfall database per RainfallGldb, an infiltration database for a non-arid loss, then one
 * GLOBAL_STORM line per storm. XpxGldbWriter formats the GLDBITEM and GLDBDATA lines for one named
 * database, repeating its type and name on every line. Export keeps the data and project file name
 * in fields, so one instance should run one export at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Models;

namespace ObdeTo.StormGenerator.Business.Projects.Arr.Exporter.Xpx
{
    public class XpxExporterJalrivel
    {
        private ExportData _data;
        private string _arrZipProjectFilename;

        /// <summary>
        /// Returns true on every path; globalStormsCsv is set to an empty string, and xpx holds the
        /// whole generated text.
        /// </summary>
        public bool Export(ExportData data, out string xpx, out string globalStormsCsv, string arrZipProjectFilename)
        {
            _data = data;
            _arrZipProjectFilename = arrZipProjectFilename;

            globalStormsCsv = "";

            using (StringWriter writer = new StringWriter())
            {
                ExportHeader(writer);
                ExportRainfallGldbs(writer);
                ExportStormLoss(writer);
                ExportGlobalStormDefinitions(writer);

                xpx = writer.ToString();
            }
            return true;
        }

        private void ExportHeader(TextWriter writer)
        {
            writer.WriteLine("/* Produced by LANBEVEL ARR Storm Generator */");
            writer.WriteLine("");
            writer.WriteLine("/* Force Global Storms flag on */");
            writer.WriteLine("DATA R_FGSTORMS \"\" 0 1 1 ");
            writer.WriteLine("");
        }

        private void ExportGlobalStormDefinitions(TextWriter writer)
        {
            var stormDefinitions = _data.GlobalStorms;
            // Storms are numbered from 0 in list order, and that number is written as the first
            // field of each line.
            for (int index = 0; index < stormDefinitions.Count; index++)
            {
                ExportGlobalStorm(writer, index, stormDefinitions[index]);
            }
        }

        private void ExportRainfallGldbs(TextWriter writer)
        {
            foreach (RainfallGldb rainfallGldb in _data.RainfallGldbs)
            {
                ExportToRainfallGldb(writer, rainfallGldb);
            }
        }

        private void ExportStormLoss(TextWriter writer)
        {
            var loss = _data.StormLoss;

            if (loss == null)
            {
                return; // No Storm Losses
            }

            ExportInfiltrationGldb(writer, loss);
        }

        /// <summary>
        /// Arid losses write nothing, which matches the arid message in the report.
        /// </summary>
        private void ExportInfiltrationGldb(TextWriter writer, InitialContinuingLoss loss)
        {
            if (loss.IsArid)
            {
                return;
            }

            var gldbWriter = new XpxGldbWriter("Infiltration", loss.Name, writer);
            gldbWriter.WriteComment($"ARR Storm Loss " +
                                    $"(Inital={loss.InitialLoss}, Continuing={loss.ContinuingLoss})");
            gldbWriter.WriteItem();
            // Some constant values are written bare and others quoted, and GLDBDATA lines copy
            // them exactly as passed.
            gldbWriter.WriteData("R_INFILM", 1, "2");
            gldbWriter.WriteData("IC_TYPE", 1, "1");
            // Both loss values are wrapped in double quotes.
            gldbWriter.WriteData("IC_INIT", 1, $"\"{loss.InitialLoss}\"");
            gldbWriter.WriteData("IC_ABS", 1, $"\"{loss.ContinuingLoss}\"");
            writer.WriteLine("");
        }

        private void ExportToRainfallGldb(TextWriter writer, RainfallGldb rainfallGldb)
        {

            var gldbWriter = new XpxGldbWriter("Rainfall", rainfallGldb.Name, writer);
            gldbWriter.WriteComment(rainfallGldb.Comment);
            gldbWriter.WriteItem();
            gldbWriter.WriteData("R_ROPT", 1, "\"0\"");
            gldbWriter.WriteData("R_KTYPE", 1, "\"0\"");
            gldbWriter.WriteData("R_THISTO", 1, rainfallGldb.TimeStep.ToString());
            gldbWriter.WriteData("R_HOFF", 1, "\"0\"");
            gldbWriter.WriteData("R_KPREPC", 1, "\"1\"");
            gldbWriter.WriteData("R_KTIMEC", 1, "\"0\"");
            // double.ToString uses the current culture, so 1.5 can come out as "1,5".
            gldbWriter.WriteData("R_RMULT", 1, rainfallGldb.Multiplier.ToString());
            gldbWriter.WriteData("R_RAINSYR", 1, rainfallGldb.StartYear.ToString());
            gldbWriter.WriteData("R_RAINSMTH", 1, rainfallGldb.StartMonth.ToString());
            gldbWriter.WriteData("R_RAINSDAY", 1, rainfallGldb.StartDay.ToString());
            gldbWriter.WriteData("R_RAINSHR", 1, rainfallGldb.StartHour.ToString());
            gldbWriter.WriteData("R_RAINSMIN", 1, rainfallGldb.StartMin.ToString());
            gldbWriter.WriteData("R_RAINSSEC", 1, rainfallGldb.StartSec.ToString());
            gldbWriter.WriteData("R_ARR_AEP", 1, rainfallGldb.Aep.AsPercentage.ToString());
            gldbWriter.WriteData("R_ARR_DURATION", 1, rainfallGldb.DurationInMins.ToString());
            string increments = GetIncrementsString(rainfallGldb.Increments);
            // The index is the number of increments. The increments string already starts with a
            // space, so WriteData adds none; for example, [1.2, 3] gives GLDBDATA R_REIN
            // "Rainfall" "name" 2 1.2 3.
            gldbWriter.WriteData("R_REIN", rainfallGldb.Increments.Count, increments);
            writer.WriteLine("");
        }

        public void ExportGlobalStorm(TextWriter writer,
            int stormNumber,
            GlobalStorm storm)
        {
            // Booleans are written as 1 or 0.
            int isEnabled = storm.IsEnabled ? 1 : 0;
            int showOverrideMultiplier = storm.ShowOverrideMultiplier ? 1 : 0;
            // For example, storm 0, enabled, named S1 in group G with return period 1% and
            // database R1, no override and multiplier 1, gives: GLOBAL_STORM 0 1 "S1" "G" "1%"
            // "R1" 0 1.
            var line = $"GLOBAL_STORM {stormNumber} {isEnabled} \"{storm.Name}\" \"{storm.GroupName}\" " +
                       $"\"{storm.ReturnPeriod}\" \"{storm.RainfallGldb}\" {showOverrideMultiplier} {storm.Multiplier}";
            writer.WriteLine(line);
        }

        /// <summary>
        /// Each increment is prefixed with one space; an empty list returns an empty string.
        /// </summary>
        private string GetIncrementsString(List<double> increments)
        {
            var builder = new System.Text.StringBuilder();
            foreach (var increment in increments)
            {
                builder.Append(" " + increment);
            }
            return builder.ToString();
        }

        private string GetGldbDescription()
        {
            return "\"Imported from: " + _arrZipProjectFilename + "\"";
        }
    }

    public class XpxGldbWriter
    {
        private readonly string _gldbType;
        private readonly string _gldbName;
        private readonly TextWriter _writer;

        public XpxGldbWriter(string gldbType, string gldbName, TextWriter writer)
        {
            _gldbType = gldbType;
            _gldbName = gldbName;
            _writer = writer;
        }

        public void WriteItem()
        {
            string item = $"GLDBITEM \"{_gldbType}\" \"{_gldbName}\"";
            _writer.WriteLine(item);
        }

        /// <summary>
        /// Adds a space before values unless they already start with one, so the index and values
        /// stay separated; an empty values string also gets that space.
        /// </summary>
        public void WriteData(string field, int index, string values)
        {
            string space = "";
            if (!values.StartsWith(" "))
            {
                space = " ";
            }

            string data = $"GLDBDATA {field} \"{_gldbType}\" \"{_gldbName}\" {index}{space}{values}";
            _writer.WriteLine(data);
        }

        public void WriteComment(string comment)
        {
            string item = $"/* {comment} */";
            _writer.WriteLine(item);
        }
    }
}
