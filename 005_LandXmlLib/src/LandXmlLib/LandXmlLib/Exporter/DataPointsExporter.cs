/*
 * Writes every DataPoints entry of each surface source data block to a separate CSV file of
 * space-separated x y z lines, and yields each file name once that file is closed. Each 3D point
 * list string is split on whitespace and read in triples. Because the method is an iterator, no
 * file is created until the caller enumerates the result, and a block with null or empty data
 * points produces nothing.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LandXmlLib.LandXMLClasses.Surfaces;

namespace LandXmlLib.Exporter
{
    internal class DataPointsExporter : ISurfaceExporter
    {
        public IEnumerable<string> Export(Surface surface, string fileName, int fileCount)
        {
            var sourceData = surface?.GetSourceData();
            if (sourceData == null || !sourceData.Any())
                yield break;

            foreach (var sd in sourceData)
            {
                var dataPoints = sd.GetDataPoints();
                if (dataPoints == null || dataPoints.Length == 0)
                    continue;

                foreach (var dataPoint in dataPoints)
                {
                    // A file is made per DataPoints entry, not per source block, so a block with
                    // two entries uses two counter values.
                    var tinFilename = $"{fileName}{fileCount}.csv";
                    using (var tinFile = new StreamWriter(tinFilename))
                    {
                        foreach (var pt3D in dataPoint.DataPointsPntList3D)
                        {
                            foreach (var list in pt3D.PntList3D)
                            {
                                if (string.IsNullOrEmpty(list))
                                    continue;

                                var coordStrings = list.Trim().Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);

                                // Tokens are read three at a time, so the count must be a multiple
                                // of three. With 6 tokens, i takes the values 0 and 3 and two
                                // lines are written.
                                for (var i = 0; i < coordStrings.Length; i += 3)
                                {
                                    var x = coordStrings[i];
                                    var y = coordStrings[i + 1];
                                    var z = coordStrings[i + 2];

                                    tinFile.WriteLine(x + " " + y + " " + z);
                                }
                            }
                        }
                    }

                    fileCount++;
                    yield return tinFilename;
                }
            }
        }
    }
}
