/*
 * Reads a NOAA Atlas 14 text file, parses it into an NOAAFileData and writes one .xpx file per
 * quartile into the output folder. Convert drives the steps in order: read lines, parse them, then
 * export. The name of each file written is added to OutputFiles.
 */
using Lanbevel.NOAA14ReaderLib.Business.Converter.XpxExport;
using Lanbevel.NOAA14ReaderLib.DataModels;
using System.Collections.Generic;
using System.IO;

namespace Lanbevel.NOAA14ReaderLib.Business.Converter
{
    public class NOAAtoXPXConverter
    {
        /// <summary>
        /// Holds bare file names, not full paths. Each Convert call appends to it and nothing
        /// clears it.
        /// </summary>
        private List<string> _outputFiles = new List<string>();
        public IEnumerable<string> OutputFiles
        {
            get
            {
                return _outputFiles;
            }
        }

        private string _noaa14FileName;
        private string _outputFolder;

        public NOAAtoXPXConverter(string noaa14FileName, string outputFolder)
        {
            _noaa14FileName = noaa14FileName;
            _outputFolder = outputFolder;
        }

        public NOAAFileData Convert()
        {
            // File.ReadLines is lazy, so the file is actually read while the parser walks the
            // lines.
            var linesInput = File.ReadLines(_noaa14FileName);
            var outData = Parse(linesInput);
            ExportToXpx(outData);

            return outData;
        }

        private NOAAFileData Parse(IEnumerable<string> inputData)
        {
            var parser = new NOAA14Parser(inputData);
            parser.ParseLines();
            return parser.GetParsedData();
        }

        private void ExportToXpx(NOAAFileData data)
        {
            // Enum.GetValues returns Q1 to Q4 in ascending order, then NoQuartile (5) last.
            foreach (Quartile quarter in System.Enum.GetValues(typeof(Quartile)))
            {
                // Reaching NoQuartile ends the loop, so exactly four files are written.
                if (quarter == Quartile.NoQuartile)
                {
                    break;
                }
                // For example, Volume 2, Q3 and Duration 24 give "Atlas14-V2-Q3-24HR.xpx".
                string fileName = string.Format("Atlas14-V{0}-{1}-{2}HR.xpx", data.Volume, quarter, data.Duration);
                // This StreamWriter constructor overwrites an existing file of the same name, and
                // disposing it flushes the output.
                using (var writer = new StreamWriter(Path.Combine(_outputFolder, fileName)))
                {
                    var exporter = new NOAAtoXPXExporter(writer, data, quarter);
                    exporter.Export();
                    _outputFiles.Add(fileName);
                }
            }
        }
    }
}
