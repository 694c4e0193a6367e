/*
 * Converts one NOAA Atlas 14 temporal CSV into four XPX text files, one per quartile, in the
 * output directory. Convert reads the whole input, runs NOAA14Parser, and then builds each file in
 * a StringBuilder. Each file gets a header with the source name, atlas title and region, a fixed
 * block of settings lines, a #GlobalRainfall count, and one block per rainfall record. Only files
 * that were written successfully are added to OutputFiles, which callers use to count or list
 * results. Write failures show a message box instead of throwing, while read, parse and header
 * failures propagate out of Convert.
 */
using Lanbevel.NOAA14ReaderLib.DataModels;
using Lanbevel.NOAA14ReaderLib.DataModels.XPXDataModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Lanbevel.NOAA14ReaderLib.Business.Converter
{
    public class NOAAtoXPXConverter
    {
        string _inputFile;
        string _outputDirectoryName;

        NOAA14Parser _parser;
        NOAAFileData _fileData;

        /// <summary>
        /// Never cleared, so calling Convert twice on one instance lists every file again.
        /// </summary>
        List<string> _outputFiles = new List<string>();

        public IEnumerable<string> OutputFiles => _outputFiles;

        public NOAAtoXPXConverter(string csvFileName, string outputDirectoryName)
        {
            _inputFile = csvFileName;
            _outputDirectoryName = outputDirectoryName;
        }

        public void Convert()
        {
            // Parsing must finish before any file is built, because every WriteOutputFile call
            // reads _fileData.
            _parser = new NOAA14Parser(File.ReadAllLines(_inputFile));
            _parser.ParseLines();
            _fileData = _parser.GetParsedData();
            WriteOutputFile(Quartile.Q1);
            WriteOutputFile(Quartile.Q2);
            WriteOutputFile(Quartile.Q3);
            WriteOutputFile(Quartile.Q4);
        }

        private void WriteOutputFile(Quartile quarter)
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendLine(Path.GetFileName(_inputFile));
            builder.AppendLine();
            builder.AppendLine(_fileData.Header);
            builder.AppendLine(_fileData.VolumeLocation);
            builder.AppendLine();
            builder.AppendLine($"NOAA Atlas 14 Volume {_fileData.Volume} {Util.IntFormatHelpers.Ordinal((int)quarter)} Quartile {_fileData.Duration}-hour Duration Rainfall");
            builder.AppendLine();
            builder.AppendLine(@"%ScaleFactor       0.00000 8");
            builder.AppendLine(@"%GeoRefHorizScaleFactor    0.00000 8");
            builder.AppendLine(@"%GeoRefVertScaleFactor     0.00000 8");
            builder.AppendLine(@"%GeoRefHorizAngleOffset    0.00000 8");
            builder.AppendLine(@"%GeoRefVertAngleOffset     0.00000 8");
            builder.AppendLine(@"%AutoCalibration   FALSE");
            builder.AppendLine(@"%VolumetricMassFlowAllowance       0 3");
            builder.AppendLine(@"#GisExportOptions  0 0 0 0 0 0 0 1 0");
            builder.AppendLine(@"%run               1");
            builder.AppendLine(@"%run               1");
            builder.AppendLine(@"%run               1");
            // Each quartile holds nine records from InitializeRainfalls, so this count is 9.
            builder.AppendLine($"#GlobalRainfall    {_fileData.Rainfalls[quarter].Count}");

            foreach (var rainfall in _fileData.Rainfalls[quarter])
            {
                WriteRainfall(builder, rainfall);
            }

            WriteOutputFile(quarter, builder);
        }

        /// <summary>
        /// The directory is ensured first, then the text is written. If the write fails, the path
        /// is not added to OutputFiles. As a result, BatchConverter.ConvertFile counts the source
        /// as converted when at least one of the four writes succeeds.
        /// </summary>
        private void WriteOutputFile(Quartile quarter, StringBuilder builder)
        {
            string outputFileName = GetOutputFileName(_outputDirectoryName, quarter);

            EnsureFolderExists(outputFileName);

            try
            {
                File.WriteAllText(outputFileName, builder.ToString());
                _outputFiles.Add(outputFileName);
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show($"Error writing file: {outputFileName}: {e.Message}", "Error");
            }
        }
           
        /// <summary>
        /// Writes three parts for each record. The first is a "$RainfallOpts 3" line with the name
        /// left-aligned in 30 characters, followed by the description. The second is an indented
        /// line of integer codes, the time input, the multiplier and the option. The third starts
        /// with "^" and the start date, for example " 1 January 2018" (day right-aligned in two
        /// places, month name from the current culture), followed by the values separated by
        /// spaces.
        /// </summary>
        private void WriteRainfall(StringBuilder builder, Rainfall rainfall)
        {
            var rteInp = rainfall.RainfallType;
            builder.AppendLine($"$RainfallOpts       3 {rainfall.Name,-30}  {rainfall.Description}");
            builder.Append($"                       {System.Convert.ToInt32(rainfall.TimeOption)} {System.Convert.ToInt32(rainfall.TimeMinHourOption)} {rainfall.UseRainInterfaceFile} {System.Convert.ToInt32(rteInp)} {rainfall.TimeInput}");
            builder.AppendLine($" {rainfall.MultiplierInput} {System.Convert.ToInt32(rainfall.RainfallOption)}");
            builder.Append($"^{rainfall.StartDate.Day,2} {rainfall.StartDate.ToString("MMMM")} {rainfall.StartDate.Year}");
            foreach (var datum in rainfall.RainfallInputs)
            {
                // Counts the characters since the last newline. Once that exceeds 1000, the values
                // continue on a new line that starts with "^". For example, with the last newline
                // at index 5000 and a length of 6001, the distance is 1001 and a break is
                // inserted.
                bool breakLine = builder.Length - builder.ToString().LastIndexOf(Environment.NewLine) > 1000;
                if (breakLine)
                {
                    builder.AppendLine();
                    builder.Append("^");
                }
                builder.Append($" {datum}");
            }
            builder.AppendLine();
        }

        /// <summary>
        /// Only ArgumentException is caught and shown; other exceptions from CreateDirectory
        /// propagate to the caller.
        /// </summary>
        private void EnsureFolderExists(string fileName)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            }
            catch (ArgumentException exception)
            {
                System.Windows.MessageBox.Show($"Invalid File Name: {fileName}{Environment.NewLine}Exception: {exception.Message}", "Error");
            }
        }

        /// <summary>
        /// Example: an input named "storm24.csv" and Q3 give "storm24-Q3.xpx" inside
        /// outputDirectoryName.
        /// </summary>
        private string GetOutputFileName(string outputDirectoryName, Quartile quarter)
        {
            string basename = Path.GetFileNameWithoutExtension(_inputFile);
            return Path.Combine(outputDirectoryName, $"{basename}-Q{(int)quarter}.xpx");
        }
    }
}
