using Lanbevel.NOAA14ReaderLib.Business.Converter;
using System.IO;

namespace Lanbevel.NOAA14ReaderLib.Presentation.Infrastructure
{
    public static class CommandLineHelper
    {
        public static bool HasArgs(string[] args) => args != null && args.Length > 0;

        public static bool RunFromArgs(string[] args)
        {
            try
            {
                return DoConversion(args);
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("Error: " + e.Message);
                return false;
            }
        }

        private static bool DoConversion(string[] args)
        {
            int convertedCount = 0;

            BatchConverter batchConverter = new BatchConverter();

            // A missing second argument throws IndexOutOfRangeException, which RunFromArgs catches
            // and prints. Any other first argument leaves the count at 0 and returns false.
            if (args[0] == "-d")
            {
                string directoryName = args[1];
                string outputDirectoryName = directoryName;

                // -o is only recognized as the third argument with a value after it; otherwise the
                // output goes to the input directory.
                if ((args.Length >= 4) && args[2] == "-o")
                {
                    outputDirectoryName = args[3];
                }

                convertedCount = batchConverter.ConvertFiles(directoryName, outputDirectoryName);
                System.Console.WriteLine($"Converted all inp files in directory. Converted count: {convertedCount}");
            }
            else if (args[0] == "-f")
            {
                string fileName = args[1];
                string outputDirectoryName = Path.GetDirectoryName(fileName);
                convertedCount = batchConverter.ConvertFile(fileName, outputDirectoryName);
                System.Console.WriteLine($"Converted one inp file. Converted count: {convertedCount}");
            }

            return convertedCount > 0;
        }
    }
}
