/*
 * Writes the 3D breakline vertices of a surface's source data into numbered text files, one file
 * per source-data entry that has breaklines, and yields each file's path. Because Export is an
 * iterator, nothing is read or written until the caller enumerates the result, and each file is
 * closed before its path is yielded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LandXmlLib.LandXMLClasses.Geometry.Points.Enums;
using LandXmlLib.LandXMLClasses.Surfaces;

namespace LandXmlLib.Exporter
{
    class BreaklineNoDefinitionExporter : ISurfaceExporter
    {
        public IEnumerable<string> Export(Surface surface, string fileName, int fileCount)
        {
            var sourceData = surface?.GetSourceData();

            // A null surface or empty source data ends the sequence without creating any file.
            if (sourceData == null || !sourceData.Any())
            {
                yield break;
            }

            foreach (var sd in sourceData)
            {
                var breaklines = sd.GetBreaklines();

                // An entry with no breaklines produces no file and does not advance the counter,
                // so the file numbers stay contiguous.
                if (breaklines == null)
                {
                    continue;
                }

                var tinFilename = $"{fileName}{fileCount}.csv";

                using (var tinFile = new StreamWriter(tinFilename))
                {
                    foreach (var breakline in breaklines)
                    {
                        // Breaklines in any other point form are left out of the file.
                        if (breakline.ItemElementName == PointDType.PntList3D)
                        {
                            var nodeString = breakline.Item;

                            if (string.IsNullOrEmpty(nodeString))
                            {
                                continue;
                            }

                            // Splitting with null separators splits on any whitespace; for
                            // example, "1 2 3 4 5 6" gives the two lines "1 2 3" and "4 5 6".
                            var coordStrings = nodeString.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

                            for (var i = 0; i < coordStrings.Length; i += 3)
                            {
                                var x = coordStrings[i];
                                var y = coordStrings[i + 1];
                                var z = coordStrings[i + 2];

                                tinFile.WriteLine($"{x + " " + y + " " + z}");
                            }
                        }
                    }
                }

                // The int parameter is passed by value, so the caller's own counter is unchanged
                // and only later names in this sequence see the increment.
                fileCount++;

                yield return tinFilename;
            }
        }
    }
}
