/*
 * Writes the text lines of an XPX export. XpxTextWriter turns names and numbers into GLDBITEM,
 * GLDBDATA, NODE, LINK, DATA, VERTEX and CATCHMENT lines on a TextWriter, and XpxWriterBase gives
 * subclasses that writer plus the parsed data. Doubles are formatted with the invariant culture,
 * so the decimal separator is always a point whatever the machine locale. They get three decimals
 * by default and two for vertices and points. DATA lines carry an instance index and a value
 * count, and the single-value overloads fill in instance 0 and count 1. The TextWriter is never
 * flushed or closed here, so the caller owns it.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Lanbevel.EpaSwmmReaderLib.Business.Model;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Common;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Global;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Links;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Nodes;
using Lanbevel.EpaSwmmReaderLib.Business.Model.Subcatchments;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.XpxExport
{
    public class XpxWriterBase
    {
        protected XpxTextWriter _writer;
        protected EpaSwmmInpData _data;

        public XpxWriterBase(XpxTextWriter writer, EpaSwmmInpData data)
        {
            _writer = writer;
            _data = data;
        }
    }

    public class XpxTextWriter
    {
        /// <summary>
        /// Default number format, for example 1.23456 becomes "1.235".
        /// </summary>
        private const string DefaultDoubleFormat = "0.000";
        private const string DoubleFormat2Places = "0.00";
        private TextWriter _writer;

        public XpxTextWriter(TextWriter writer)
        {
            _writer = writer;
        }

        public void WriteGldbItem(string gldbType, string gldbName)
        {
            _writer.WriteLine("GLDBITEM \"{0}\" \"{1}\"", gldbType, gldbName);
        }

        public void WriteGldbData(string fieldName, string gldbType, string gldbName, params string[] values)
        {
            // The value count comes before the values. WriteGldbData("F", "T", "N", "a", "b")
            // writes GLDBDATA F "T" "N" 2 a b. The field name and values are not quoted, while the
            // type and name are.
            _writer.Write(string.Format("GLDBDATA {0} \"{1}\" \"{2}\" {3}", fieldName, gldbType, gldbName, values.Length));
            foreach (var value in values)
                _writer.Write(" " + value);

            _writer.WriteLine();
        }

        /// <summary>
        /// Doubles go through the three-decimal format before the string overload writes them.
        /// </summary>
        public void WriteGldbData(string fieldName, string gldbType, string gldbName, params double[] values)
		{
            WriteGldbDataFormatted(fieldName, gldbType, gldbName, DefaultDoubleFormat, values);
        }
        public void WriteGldbDataFormatted(string fieldName, string gldbType, string gldbName, string numberFormat, params double[] values)
        {
            // Invariant culture keeps the decimal point a '.' even on machines that use a comma.
            var formatted = values.Select(v => v.ToString(numberFormat, CultureInfo.InvariantCulture)).ToArray();
            WriteGldbData(fieldName, gldbType, gldbName, formatted);
        }

        public void WriteGldbData(string fieldName, string gldbType, string gldbName, params int[] values)
        {
            var formatted = values.Select(v => v.ToString()).ToArray();
            WriteGldbData(fieldName, gldbType, gldbName, formatted);
        }

        public void WriteNodeDeclaration(int nodeType, string nodeName, double x, double y)
        {
            // Coordinates use three decimals, so x = 12.3456 is written as 12.346.
            _writer.WriteLine(string.Format("NODE {0} {1} {2} {3}", nodeType, nodeName.AddQuotes(), x.ToString(DefaultDoubleFormat, CultureInfo.InvariantCulture), y.ToString(DefaultDoubleFormat, CultureInfo.InvariantCulture)));
        }

        public void WriteLinkDeclaration(int linkType, string linkName, string fromNode, string toNode)
        {
            _writer.WriteLine(string.Format("LINK {0} {1} {2} {3}", linkType, linkName.AddQuotes(), fromNode.AddQuotes(), toNode.AddQuotes()));
        }

        public void WriteDataUnquoted(string fieldName, string objectName, int instance, int count, string value)
        {
            // The value is written as given, so the caller is responsible for formatting and any
            // quoting.
            _writer.WriteLine(string.Format("DATA {0} {1} {2} {3} {4}", fieldName, objectName.AddQuotes(), instance, count, value));
        }

        public void WriteDataUnquoted(string fieldName, string objectName, string value)
        {
            WriteDataUnquoted(fieldName, objectName, 0, 1, value);
        }

        public void WriteData(string fieldName, string objectName, int instance, int count, string value)
        {
            // Unlike WriteDataUnquoted, the value here goes through AddQuotes, for text data.
            _writer.WriteLine(string.Format("DATA {0} {1} {2} {3} {4}", fieldName, objectName.AddQuotes(), instance, count, value.AddQuotes()));
        }

        public void WriteData(string fieldName, string objectName, string value)
        {
            WriteData(fieldName, objectName, 0, 1, value);
        }

        public void WriteData(string fieldName, string objectName, double value)
        {
            WriteDataUnquoted(fieldName, objectName, value.ToString(DefaultDoubleFormat, CultureInfo.InvariantCulture));
        }

        public void WriteData(string fieldName, string objectName, int instance, double value)
        {
            WriteDataUnquoted(fieldName, objectName, instance, 1, value.ToString(DefaultDoubleFormat, CultureInfo.InvariantCulture));
        }

        public void WriteData(string fieldName, string objectName, int instance, int value)
        {
            WriteDataUnquoted(fieldName, objectName, instance, 1, value.ToString());
        }

        public void WriteData(string fieldName, string objectName, int value)
        {
            WriteDataUnquoted(fieldName, objectName, value.ToString());
        }

        public void WriteData(string fieldName, int value)
        {
            // Passes an empty object name, for values that belong to no named object.
            WriteDataUnquoted(fieldName, "", value.ToString());
        }

        public void WriteData(string fieldName, double value)
        {
            WriteDataUnquoted(fieldName, "", value.ToString(DefaultDoubleFormat, CultureInfo.InvariantCulture));
        }

        public void WriteData(string fieldName, params double[] values)
        {
            // The count field equals the number of values, so WriteData("F", 1.0, 2.5) writes
            // count 2 followed by 1.000 2.500.
            WriteData(fieldName, "", DefaultDoubleFormat, values);
        }

        public void WriteData(string fieldName, string objectName, string numberFormat, params double[] values)
        {
            var valueString = string.Join(" ", values.Select(val => val.ToString(numberFormat, CultureInfo.InvariantCulture)));
            WriteDataUnquoted(fieldName, objectName, 0, values.Length, valueString);
        }

        public void WriteData(string fieldName, string objectName, params int[] values)
        {
            var valueString = string.Join(" ", values.Select(val => val.ToString()));
            WriteDataUnquoted(fieldName, objectName, 0, values.Length, valueString);
        }

        public void WriteData(string fieldName, params string[] values)
        {
            // Each string is quoted on its own before they are joined with spaces.
            var valueString = string.Join(" ", values.Select(val => val.AddQuotes()));
            WriteDataUnquoted(fieldName, "", 0, values.Length, valueString);
        }

        public void WriteVertexStart(string linkName)
        {
            string epaLinkName = linkName;
            _writer.WriteLine("VERTEX_START LINK " + epaLinkName.AddQuotes());
        }

        public void WriteVertexData(double x, double y)
        {
            // Math.Round uses round-half-to-even by default, so 10.125 becomes 10.12 before the
            // two-place format is applied.
            double roundedX = System.Math.Round(x, 2);
            double roundedY = System.Math.Round(y, 2);
            string numberFormat = DoubleFormat2Places;
            _writer.WriteLine(roundedX.ToString(numberFormat, CultureInfo.InvariantCulture) + " " + roundedY.ToString(numberFormat, CultureInfo.InvariantCulture));
        }

        public void WriteVertexEnd()
        {
            _writer.WriteLine("VERTEX_END");
        }

        public void WriteCatchmentDefinition(string nodeName, int catchmentNumber, int numVertices)
        {
            // The name goes through AddQuotes, while catchmentNumber and numVertices are written
            // as plain integers.
            _writer.WriteLine($"CATCHMENT {nodeName.AddQuotes()} {catchmentNumber} {numVertices}");
        }


        /// <summary>
        /// Unlike WriteVertexData, there is no Math.Round step here: the two-place format string
        /// alone sets the rounding, and the line is indented by a fixed run of spaces.
        /// </summary>
        public void WritePoint(Point pt)
        {
            var x = pt.X.ToString(DoubleFormat2Places, CultureInfo.InvariantCulture);
            var y = pt.Y.ToString(DoubleFormat2Places, CultureInfo.InvariantCulture);
            _writer.WriteLine("             " + x + " " + y);
        }
    }
}
