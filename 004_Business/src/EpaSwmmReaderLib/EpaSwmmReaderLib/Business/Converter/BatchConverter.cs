using System.IO;

namespace Lanbevel.EpaSwmmReaderLib.Business.Converter
{
	public class BatchConverter
	{
        /// <summary>
        /// Converts the file.  
        /// </summary>
        /// <param name="inpFullPath">This must be a fully qualified path.</param>
        /// <returns>1 if the file was converted, 0 otherwise</returns>
		public int ConvertFile(string inpFullPath, string outputDirectory)
		{
			var fileName = Path.GetFileName(inpFullPath);
			// Output files keep the input's base name with a new extension, e.g. "a.inp" becomes
			// "a.xpx" and "a.out" in outputDirectory.
			var xpxPath = Path.Combine(outputDirectory, Path.ChangeExtension(fileName, ".xpx"));
			var outPath = Path.Combine(outputDirectory, Path.ChangeExtension(fileName, ".out"));
			var converter = new EpaSwmmInpToXpxConverter(inpFullPath, xpxPath, outPath);
			
			// result object could have errors.  Currently we're just using Lines Read in this if statement.
			// result object has more stuff to be used, like Errors.
			var result = converter.Convert();
			// Zero lines read counts as not converted; any errors in the result do not affect the
			// return value.
			if (result.Stats.LinesRead <= 0)
			{
				return 0;
			}
				
			return 1;
		}

		public int ConvertFiles(string inputDirectory, string outputDirectory)
		{
			var numFilesConverted = 0;
			// Only the top level of inputDirectory is searched; subdirectories are not scanned.
			var inpFiles = Directory.GetFiles(inputDirectory, "*.inp");

            foreach (var inpFile in inpFiles)
            {
				// only counts if the conversion works, because ConvertFile returns 1 if conversion is successful.
				numFilesConverted += this.ConvertFile(inpFile, outputDirectory);
			}

			return numFilesConverted;
		}
	}
}
