/*
 * Reads a text file line by line while counting lines. Initialise must succeed first; it returns
 * false for a missing file and opens no reader.
 */
using System.IO;

namespace isis_to_xpx_lib.Utilities
{
    internal class FileReader
    {
        private StreamReader _reader;
        private int _lineNumber;
        public bool Initialise(string path)
        {
            if (!File.Exists(path)) return false;

            _reader = new StreamReader(path);
            _lineNumber = 0;

            return true;
        }

        public bool Continue()
        {
            return _reader.Peek() > 0;
        }


        public string GetNextLine()
        {
            _lineNumber++;
            return _reader.ReadLine();
        }

        /// <summary>
        /// Counts the lines returned so far, which is the 1-based number of the line just read.
        /// </summary>
        public int LineNumber => _lineNumber;

        public void Close()
        {
            _reader.Close();
            _lineNumber = 0;
        }
    }
}
