/*
 * Runs conversions without the UI from command-line arguments: -d converts every file in a
 * directory, and -f converts a single file into its own folder. RunFromArgs catches any exception,
 * prints its message to the console and returns false. Otherwise the result is true only when at
 * least one file was converted.
 */
using System;
using System.IO;
using Lanbevel.EpaSwmmReaderLib.Business.Converter;

namespace Lanbevel.EpaSwmmReaderLib.Presentation.Infrastructure
{
    public static class CommandLineHelper
    {
        public static bool HasArgs(string[] args)
        {
            if (args == null || args.Length == 0)
            {
                return false;
            }
            return true;
        }

        public static bool RunFromArgs(string[] args)
        {
            try
            {
                return DoConversion(args);
            }
            catch (Exception ex)
            {
                // With winexe, it can be exceptionally difficult to see error messages.
                Console.WriteLine("Error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Missing arguments, such as '-d' with no directory, throw here and are reported by the
        /// catch in RunFromArgs.
        /// </summary>
        private static bool DoConversion(string[] args)
        {
            int converted = 0;
            var batchConverter = new BatchConverter();

            // -d switch means convert all files in directory
            if (args[0] == "-d")
            {
                // $dir, eg("C:\Data\Lanbevel.EpaSwmmReaderLib\subset"))
                // $outputDir eg("C:\Data\Lanbevel.EpaSwmmReaderLib\subset")
                var dir = args[1];
                // Output defaults to the input directory unless '-o' and a path follow as the
                // third and fourth arguments.
                var outputDir = dir;
                // Optionally get an output directory:
                // -o $output_directory
                if (args.Length >= 4 && args[2] == "-o")
                {
                    outputDir = args[3];
                }
                converted = batchConverter.ConvertFiles(dir, outputDir);

                Console.WriteLine(string.Format("Converted all inp files in directory. Converted count: {0}", converted));
            }

            //-f switch means convert one file
            // -f $inp_file_path
            else if (args[0] == "-f")
            {
                var inputFile = args[1];
                // The output goes into the folder that holds the input file.
                var outputDir = Path.GetDirectoryName(inputFile);
                converted = batchConverter.ConvertFile(inputFile, outputDir);

                Console.WriteLine(string.Format("Converted one inp file. Converted count: {0}", converted));
            }

            // A first argument other than '-d' or '-f' leaves converted at 0, so the run returns
            // false without printing anything.
            return converted > 0;
        }
    }
}
