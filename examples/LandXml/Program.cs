/*
 * Imports a LandXML file, lists what the reader parsed, and writes the results into OUTDIR, which
 * defaults to the input file's folder. The LandXmlReader is the hub: its parsed model feeds the
 * writer and the surfaces exporter, and its GetLinkInvert answers per-pipe lookups, so the run
 * stops before any output if the import reports errors. The REDX file is read on its own, after
 * all LandXML work. The exit code is 0 only when CreateLandXmlFile returns true.
 */
using System;
using System.IO;
using System.Linq;
using LandXmlLib;
using LandXmlLib.Exporter;
using LandXMLLib;

namespace LandXmlExample
{
    /// <summary>
    /// Does the host's part (the XP bridge in 016) for LandXmlLib: import with a progress callback, read the
    /// networks and surfaces, export the model, export the surfaces to CSV, read a REDX rainfall file.
    /// </summary>
    internal static class Program
    {
        private class ConsoleProgress : IProgressBarCallback
        {
            /// <summary>
            /// The -1 start does not give a line at 0%: integer division truncates toward zero, so
            /// -1/25 is 0, the same band as 0–24. The first line appears at 25, for example 20 then
            /// 30 gives 0 versus 1.
            /// </summary>
            private int _last = -1;

            /// <summary>
            /// Prints once each time the position moves into a new 25-point band, so a steady 0–100
            /// run gives lines at 25, 50, 75 and 100.
            /// </summary>
            public void OnSetPos(int pos)
            {
                if (pos / 25 != _last / 25) Console.WriteLine($"  progress {pos}%");
                _last = pos;
            }

            public bool CheckAndResolveSanity() => true;
        }

        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: LandXmlExample FILE.xml [REDX.xml] [OUTDIR]");
                return 2;
            }

            // GetFullPath comes first so that a bare file name still yields its folder, rather
            // than an empty string that CreateDirectory would reject.
            var outDir = args.Length > 2 ? args[2] : Path.GetDirectoryName(Path.GetFullPath(args[0]));
            Directory.CreateDirectory(outDir);
            var name = Path.GetFileNameWithoutExtension(args[0]);

            Console.WriteLine($"Import {args[0]}");
            var reader = new LandXmlReader();
            reader.SetProgressBarCallback(new ConsoleProgress());
            reader.ReadLandXml(args[0]);
            // Any error text ends the run with 1 before anything is listed or written.
            if (reader.ErrorMessages.Length > 0)
            {
                Console.WriteLine("Import failed: " + reader.ErrorMessages);
                return 1;
            }

            // The null-conditionals print an empty name when the file declares no units.
            Console.WriteLine($"Units: {reader.GetUnits()?.Item?.GetType().Name}");
            foreach (var network in reader.GetPipeNetworks().SelectMany(n => n.PipeNetwork))
            {
                Console.WriteLine($"Pipe network {network.Name}");
                // An empty array stands in when the network has no Structs element, so the loop
                // runs zero times instead of throwing.
                foreach (var node in network.Structs?.Struct ?? new LandXmlLib.LandXMLClasses.PipeNetworks.Structs.Struct[0])
                {
                    var hydraulic = node.HydraulicNode;
                    Console.WriteLine($"  struct {node.Name} rim {node.ElevRim} sump {node.ElevSump}" +
                                      (hydraulic?.Outfall != null ? $" outfall {hydraulic.Outfall.Item?.GetType().Name}" : "") +
                                      (hydraulic?.Storage != null ? $" storage {hydraulic.Storage.Item?.GetType().Name}" : "") +
                                      (node.HydrologyNode != null ? $" catchments {node.HydrologyNode.Catchment.Length}" : ""));
                }
                foreach (var pipe in network.Pipes?.Pipe ?? new LandXmlLib.LandXMLClasses.PipeNetworks.Pipes.Pipe[0])
                {
                    // Each end's invert is looked up by the pipe name together with the node name
                    // at that end.
                    Console.WriteLine($"  pipe {pipe.Name} {pipe.RefStart} -> {pipe.RefEnd} {pipe.Item?.GetType().Name} " +
                                      $"inverts {reader.GetLinkInvert(pipe.Name, pipe.RefStart)} / {reader.GetLinkInvert(pipe.Name, pipe.RefEnd)}");
                }
            }
            foreach (var surface in reader.GetSurfaces().SelectMany(s => s.Surface))
            {
                var definitions = surface.GetDefinitions();
                // Counts are summed over every definition of the surface: points are the lengths
                // of all P arrays in each Pnts, and faces are the lengths of all F arrays in each
                // Faces.
                Console.WriteLine($"Surface {surface.Name}: {definitions.Sum(d => d.Pnts.Sum(p => p.P.Length))} points, " +
                                  $"{definitions.Sum(d => d.Faces.Sum(f => f.F.Length))} faces, {surface.GetSourceData().Length} source data");
            }

            var exportPath = Path.Combine(outDir, name + ".export.xml");
            // The writer is given the reader's parsed model, so the export reflects what was
            // imported.
            var written = new LandXmlWriter().CreateLandXmlFile(reader.LandXml, exportPath);
            // On failure the warning text comes from a static member of LandXmlWriter, not from
            // this writer instance.
            Console.WriteLine($"Export {exportPath}: {(written ? "written and valid" : LandXmlWriter.WarningMessages.ToString())}");

            var exporter = new SurfacesExporter();
            // The second argument is a base path without extension; the exporter reports the files
            // it actually wrote through DtmFilenames and GullyBreaklineFilenames.
            exporter.Export(reader, Path.Combine(outDir, name));
            foreach (var file in exporter.DtmFilenames) Console.WriteLine($"DTM file {file}");
            foreach (var file in exporter.GullyBreaklineFilenames) Console.WriteLine($"Gully breakline file {file}");

            if (args.Length > 1)
            {
                // The profile is only used when InitRedxXML returns true; a null RainfallData
                // prints as 0 profiles and loops over an empty array.
                if (new RedxXMLReader().InitRedxXML(args[1], out var profile))
                {
                    Console.WriteLine($"REDX {profile.Title}: {profile.RainfallData?.Length ?? 0} profiles, {profile.RainfallEntries} entries, timestep {profile.TimeStep}");
                    foreach (var data in profile.RainfallData ?? new LandXMLLib.XMLClasses.Redx.RainfallData[0])
                        Console.WriteLine($"  P {data.RainfallDataIndex} T={data.RainfallDuration}: {string.Join(" ", data.RainDrops.Select(r => r.RainDepth))}");
                }
                else
                {
                    Console.WriteLine($"REDX {args[1]} could not be read");
                }
            }

            return written ? 0 : 1;
        }
    }
}
