// Stand-in for the XP Solve Manager program (outside program): XpSolveManager [runlist.xml] [seconds]
// waits for the run list (a DatFileXmlList) that the host hands it, solves it, keeps running for the given
// seconds (default 10), then stops being heard from and closes its service 10 s later.
using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using DatFileXMLLib;

namespace Lanbevel.XpSolveManager
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            using (var solveManager = new SolveManager())
            {
                Console.WriteLine("Solve Manager listening on {0}", SolveManager.Address);
                if (args.Length > 0)
                {
                    // the host creates the file before it writes it: read it once it exists and parses
                    DatFileXmlList runs = null;
                    while (runs == null)
                    {
                        try
                        {
                            using (var reader = new StreamReader(args[0]))
                            {
                                runs = (DatFileXmlList)new XmlSerializer(typeof(DatFileXmlList)).Deserialize(reader);
                            }
                        }
                        catch (Exception e) when (e is IOException || e is InvalidOperationException)
                        {
                            Thread.Sleep(500);
                        }
                    }
                    solveManager.Solve(runs);
                }
                Thread.Sleep(TimeSpan.FromSeconds(args.Length > 1 ? int.Parse(args[1]) : 10));
                Console.WriteLine("Solve Manager stopping");
                solveManager.Stop();
                Thread.Sleep(10000);
            }
        }
    }
}
