/*
 * Converts one EPA-SWMM .inp file into an .xpx file and a summary report. Convert opens the report
 * writer, and Parse writes a header and runs the parser over the input lines through that writer.
 * The parsed model then goes to ExportToXpx, which writes the .xpx file, and Convert returns the
 * model to its caller. The report stream stays open through both parsing and export, and is closed
 * when Convert returns or throws.
 */
using System.Collections.Generic;
using System.IO;
using Lanbevel.EpaSwmmReaderLib.Business.Converter;
using Lanbevel.EpaSwmmReaderLib.Business.Model;

namespace Lanbevel.EpaSwmmReaderLib.Business
{
    public class EpaSwmmInpToXpxConverter
    {
        private string _inpFileName;
        private string _xpxFileName;
        private string _outputReportFileName;

        public EpaSwmmInpToXpxConverter(string inpFileName, string xpxFileName, string outputReportFileName)
        {
            _inpFileName = inpFileName;
            _xpxFileName = xpxFileName;
            _outputReportFileName = outputReportFileName;
        }

        public EpaSwmmInpData Convert()
        {
            // ReadLines is lazy, so the .inp file is actually read while the parser walks the
            // lines inside the using block, not at this call.
            var inputData = File.ReadLines(_inpFileName);

            using (var writer = new StreamWriter(_outputReportFileName))
            {
                var data = Parse(inputData, writer);

                ExportToXpx(data);

                return data;
            }
        }

        private EpaSwmmInpData Parse(IEnumerable<string> inputData, TextWriter reportWriter)
        {
            var reportWriter2 = new SummaryReportWriter(reportWriter);
            reportWriter2.WriteHeader();

            var parser = new EpaSwmmInpParser(inputData, reportWriter2);

            parser.ParseLines();

            return parser.GetParsedData();
        }

        private void ExportToXpx(EpaSwmmInpData data)
        {
            using (var writer = new StreamWriter(_xpxFileName))
            {
                var exporter = new XpxExporter(writer, data);
                exporter.ExportAll();
            }
        }
    }
}
