/*
 * Exports every surface in a LandXmlReader's document to CSV files. Terrain file names go into
 * DtmFilenames and gully breakline file names into GullyBreaklineFilenames, and both lists are
 * cleared at the start of each Export. Each surface gets a base name and then runs the fixed
 * exporter chain in order, with one file counter shared so numbering continues across exporters.
 * The counter also gates the last two exporters: the one with definitions runs only if earlier
 * exporters wrote files, and the other runs only if none did.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LandXmlLib.LandXMLClasses.Surfaces;
using LandXMLLib;

namespace LandXmlLib.Exporter
{
    public class SurfacesExporter
    {
        private readonly IList<SurfaceExporters> _exporters;

        public IList<string> DtmFilenames { get; }
        public IList<string> GullyBreaklineFilenames { get; }

        public SurfacesExporter()
        {
            DtmFilenames = new List<string>();
            GullyBreaklineFilenames = new List<string>();

            // Order matters, because the conditions on the last two entries read the count left by
            // the first three.
            _exporters = new List<SurfaceExporters>
            {
                new SurfaceExporters(new DefinitionsExporter(), DtmFilenames),
                new SurfaceExporters(new DataPointsExporter(), DtmFilenames),
                new SurfaceExporters(new ContoursExporter(), DtmFilenames),
                new SurfaceExporters(new BreaklineWithDefinitionExporter(), GullyBreaklineFilenames, fc => fc > 0),
                new SurfaceExporters(new BreaklineNoDefinitionExporter(), DtmFilenames, fc => fc == 0)
            };
        }

        public void Export(LandXmlReader reader, string fileName)
        {
            if (reader.LandXml == null)
                return;
            DtmFilenames.Clear();
            GullyBreaklineFilenames.Clear();

            var dirName = Path.GetDirectoryName(fileName);
            var surfaces = reader.GetSurfaces();
            var index = 0;
            foreach (var ss in surfaces)
            foreach (var s in ss.Surface)
            {
                // A named surface is written beside fileName under its own name. Without a name,
                // or if that path resolves outside the directory, fileName plus a 1-based index is
                // used, giving out1, out2 and so on.
                var namedfn = string.IsNullOrEmpty(s.Name) || string.IsNullOrEmpty(dirName)
                    ? null
                    : Path.Combine(dirName, s.Name);
                var newfn = namedfn != null && IsInsideDirectory(dirName, namedfn)
                    ? namedfn
                    : fileName + ++index;

                // The counter is reset for each surface, so numbering restarts at 0 for every base
                // name.
                var fileCount = 0;
                foreach (var exporter in _exporters)
                {
                    exporter.Export(s, newfn, ref fileCount);
                }
            }
        }

        private static bool IsInsideDirectory(string dirName, string path)
        {
            // The trailing separator stops a sibling folder such as data2 from matching a base of
            // data. The comparison ignores case.
            var baseDir = Path.GetFullPath(dirName)
                              .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) +
                          Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        private class SurfaceExporters
        {
            private readonly ISurfaceExporter _exporter;
            private readonly Func<int, bool> _condition;
            private readonly IList<string> _outputContainer;

            public SurfaceExporters(ISurfaceExporter exporter, IList<string> outputContainer,
                Func<int, bool> condition = null)
            {
                _exporter = exporter;
                _outputContainer = outputContainer;
                _condition = condition;
            }

            public void Export(Surface s, string fileName, ref int fileCount)
            {
                // When a condition is present, it is checked once against the count before this
                // exporter starts.
                if (_condition != null && !_condition(fileCount))
                    return;

                foreach (var ss in _exporter.Export(s, fileName, fileCount))
                {
                    // Advancing once per yielded name keeps this count equal to the numbering the
                    // exporter used internally.
                    fileCount++;
                    _outputContainer.Add(ss);
                }
            }
        }
    }
}
