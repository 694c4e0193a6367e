/*
 * Writes each source data block of a surface that has contours to its own CSV file of
 * space-separated x y z lines. Each file is named fileName plus a counter that starts at the
 * passed fileCount. Each contour's 2D point list is split on whitespace into x y pairs, and the
 * contour's elevation becomes z. Because the method is an iterator, nothing is written until the
 * caller enumerates it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LandXmlLib.LandXMLClasses.Surfaces;

namespace LandXmlLib.Exporter
{
    internal class ContoursExporter : ISurfaceExporter
    {
        public IEnumerable<string> Export(Surface surface, string fileName, int fileCount)
        {
            var sourceData = surface?.GetSourceData();
            if (sourceData == null || !sourceData.Any())
                yield break;

            foreach (var sd in sourceData)
            {
                var contours = sd.GetContours();

                if (contours == null)
                    continue;

                var tinFilename = $"{fileName}{fileCount}.csv";
                using (var tinFile = new StreamWriter(tinFilename))
                {
                    foreach (var contour in contours)
                    {
                        if (string.IsNullOrEmpty(contour.PntList2D))
                            continue;
                        var coordStrings = contour.PntList2D.Trim().Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);

                        // The i + 1 bound drops a trailing unpaired token, so 5 tokens give 2
                        // lines.
                        for (var i = 0; i + 1 < coordStrings.Length; i += 2)
                        {
                            var x = coordStrings[i];
                            var y = coordStrings[i + 1];
                            var z = contour.Elev;

                            tinFile.WriteLine($"{x} {y} {z}");
                        }
                    }
                }

                // This increments a local copy. The caller keeps its own count of the yielded
                // names, which stays in step with it.
                fileCount++;
                yield return tinFilename;
            }
        }
    }
}
