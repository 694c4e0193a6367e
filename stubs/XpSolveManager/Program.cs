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
                    while (!File.Exists(args[0])) Thread.Sleep(500);
                    using (var reader = new StreamReader(args[0]))
                    {
                        solveManager.Solve((DatFileXmlList)new XmlSerializer(typeof(DatFileXmlList)).Deserialize(reader));
                    }
                }
                Thread.Sleep(TimeSpan.FromSeconds(args.Length > 1 ? int.Parse(args[1]) : 10));
                Console.WriteLine("Solve Manager stopping");
                solveManager.Stop();
                Thread.Sleep(10000);
            }
        }
    }
}
