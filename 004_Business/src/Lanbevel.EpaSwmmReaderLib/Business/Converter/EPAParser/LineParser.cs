/*
 * Holds one input line, trimmed, with null becoming empty, and classifies it. IsEmpty must be
 * checked first, because IsComment and IsSectionTitle read the first character.
 */
using System;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter.EpaParser
{
    public class LineParser
    {
        private string _line = "";

        public LineParser(string line)
        {
            if (!string.IsNullOrEmpty(line))
                _line = line.Trim();
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(_line) || _line == "\r\n";
        }

        public bool IsComment()
        {
            if (_line[0] == ';') return true;
            return false;
        }

        public bool IsSectionTitle()
        {
            if (_line[0] == '[') return true;
            return false;
        }
    }
}
