/*
 * Writes a run list of two entries to XML, then starts a Solve Manager client and waits up to 60
 * seconds for it to report that it is inactive. The client reaches Main only through the
 * StateHandler's callbacks; OnSolveManagerInactive sets the event that Main waits on. The exit
 * code is 0 if that callback came in time, and 1 on timeout.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using DatFileXMLLib;
using SolveManagerBridge;

namespace SolveManagerExample
{
    internal class Program
    {
        private class StateHandler : ISolveManagerStateHandler
        {
            /// <summary>
            /// Starts unsignalled; once set it stays set, so a callback that arrives before WaitOne
            /// still counts.
            /// </summary>
            public readonly ManualResetEvent Inactive = new ManualResetEvent(false);

            public void OnSolveDone()
            {
                Console.WriteLine("{0:HH:mm:ss} OnSolveDone", DateTime.Now);
            }

            public void OnSolveManagerInactive()
            {
                Console.WriteLine("{0:HH:mm:ss} OnSolveManagerInactive", DateTime.Now);
                Inactive.Set();
            }
        }

        // SolveManagerExample <runlist.xml>: the host's part; the Solve Manager (stand-in) must be running
        private static int Main(string[] args)
        {
            var xmlFileName = args.Length > 0 ? args[0] : "runlist.xml";
            var runs = new DatFileXmlList(xmlFileName, "2");
            runs.Add("storm1.dat", "Base", "100yr", "xpswmm.exe", "ENGINE_DP_64");
            runs.Add("storm2.dat", "Base", "10yr", "xpswmm.exe", "ENGINE_DP_64");
            // StreamWriter truncates any existing file, so the list holds exactly the two runs
            // added above.
            using (var writer = new StreamWriter(xmlFileName))
            {
                new XmlSerializer(typeof(DatFileXmlList)).Serialize(writer, runs);
            }
            Console.WriteLine("{0:HH:mm:ss} run list written: {1}", DateTime.Now, xmlFileName);

            var handler = new StateHandler();
            new SolveManagerClient(handler);
            // WaitOne returns false when the 60 seconds pass with no inactive callback.
            return handler.Inactive.WaitOne(TimeSpan.FromSeconds(60)) ? 0 : 1;
        }
    }
}
