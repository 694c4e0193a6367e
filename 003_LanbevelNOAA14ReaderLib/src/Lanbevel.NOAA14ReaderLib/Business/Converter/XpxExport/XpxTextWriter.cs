/*
 * Formats XPX text records over a TextWriter. The string overload of WriteGldbData does the
 * writing, and the double and int overloads convert their values to strings first.
 */
using System.IO;
using System.Linq;

namespace Lanbevel.NOAA14ReaderLib.Business.Converter.XpxExport
{
    public class XpxTextWriter
    {
        /// <summary>
        /// Always writes four decimals, so 1.5 becomes "1.5000". ToString with this format uses the
        /// current culture's decimal separator.
        /// </summary>
        private const string DefaultDoubleFormat = "0.0000";
        private TextWriter _writer;

        public XpxTextWriter(TextWriter writer)
        {
            _writer = writer;
        }

        public void WriteComment(string comment)
        {
            // A tab is placed before the closing marker.
            _writer.WriteLine("/* " + comment + "\t*/");
        }

        public void WriteGldbItem(string gldbType, string gldbName)
        {
            _writer.WriteLine("GLDBITEM \"" + gldbType + "\" \"" + gldbName + "\"");
        }


        public void WriteGldbData(string fieldName, string gldbType, string gldbName, params string[] values)
        {
            // The value count comes before the values. For example, one int 1 for R_HOFF writes:
            // GLDBDATA R_HOFF "Rainfall" "name" 1 1.
            _writer.Write("GLDBDATA " + fieldName + " \"" + gldbType + "\" \"" + gldbName + "\" " + values.Length);
            foreach (string val in values)
            {
                _writer.Write(" " + val);
            }
            // Ends the record line after the last value.
            _writer.WriteLine("");
        }

        public void WriteGldbData(string fieldName, string gldbType, string gldbName, params double[] values)
        {
            var strValues = values.Select(v => v.ToString(DefaultDoubleFormat)).ToArray();
            WriteGldbData(fieldName, gldbType, gldbName, strValues);
        }

        public void WriteGldbData(string fieldName, string gldbType, string gldbName, params int[] values)
        {
            var strValues = values.Select(v => v.ToString()).ToArray();
            WriteGldbData(fieldName, gldbType, gldbName, strValues);
        }
    }
}
