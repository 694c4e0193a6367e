using System;
using System.IO;
using System.Linq;
using System.Windows;

namespace Lanbevel.NOAA14ReaderLib.Business.Converter
{
    internal partial class BatchConverter
    {
        /// <summary>
        /// Converts the file.
        /// </summary>
        /// <param name="csvFullPath">This must be a fully qualified path.</param>
        /// <returns>1 if the file was converted, 0 otherwise</returns>
        public int ConvertFile(string csvFullPath, string outputDirectory)
        {
            // Counts as converted when at least one quartile file was written, so a partial write
            // still returns 1. Parse errors throw out of here.
            var converter = new NOAAtoXPXConverter(csvFullPath, outputDirectory);
            converter.Convert();
            if (!converter.OutputFiles.Any())
            {
                return 0;
            }

            return 1;
        }

        public int ConvertFiles(string inputDirectory, string outputDirectory)
        {
            var numFilesConverted = 0;
            // Only the top level of inputDirectory is searched, and every file's outputs go to the
            // same outputDirectory.
            var csvFiles = Directory.GetFiles(inputDirectory, "*.csv");

            foreach (var csvFile in csvFiles)
            {
                // only counts if the conversion works, because ConvertFile returns 1 if conversion is successful.
                numFilesConverted += this.ConvertFile(csvFile, outputDirectory);
            }

            return numFilesConverted;
        }
    }
}
