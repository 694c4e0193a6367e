using System.IO;

namespace isis_to_xpx_lib.Utilities
{
    internal class FileReader
    {
        private StreamReader _f;
        private int _lineNumber;
        public bool Initialise(string path)
        {
            if (!File.Exists(path)) return false;

            _f = new StreamReader(path);
            _lineNumber = 0;

            return true;
        }

        public bool Continue()
        {
            return _f.Peek() > 0;
        }


        public string GetNextLine()
        {
            _lineNumber++;
            return _f.ReadLine();
        }

        public int LineNumber => _lineNumber;

        public void Close()
        {
            _f.Close();
            _lineNumber = 0;
        }
    }
}
