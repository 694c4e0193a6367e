/*
 * Contract shared by the surface exporters: write files from one surface and return their names
 * lazily.
 */
using System.Collections.Generic;
using LandXmlLib.LandXMLClasses.Surfaces;

namespace LandXmlLib.Exporter
{
    internal interface ISurfaceExporter
    {
        IEnumerable<string> Export(Surface surface, string fileName, int fileCount);
    }
}
