// Stand-in for the XP Solve Manager program (outside program): hosts its service on net.tcp, says it is
// alive with Ping("SolveManager") every second while it runs, works through a run list and then sets all done.
using System;
using System.ServiceModel;
using System.Threading;
using DatFileXMLLib;
using Lanbevel.XpSolveManager.ServiceContract;

namespace Lanbevel.XpSolveManager
{
    public class SolveManager : IDisposable
    {
        public const string Address = "net.tcp://localhost:9000/NamedPipeBindingService";
        public const string SenderName = "SolveManager";

        private readonly NamedPipeBindingService _service = new NamedPipeBindingService();
        private readonly ServiceHost _host;
        private readonly Timer _alive;

        public SolveManager()
        {
            _host = new ServiceHost(_service);
            _host.AddServiceEndpoint(typeof(INamedPipeBindingService), new NetTcpBinding(), Address);
            _host.Open();
            _alive = new Timer(_ => _service.Ping(SenderName), null, 0, 1000);
        }

        public void Solve(DatFileXmlList runs)
        {
            foreach (var run in runs.Items)
            {
                Console.WriteLine("Solving {0} ({1}, {2}) with {3} {4}", run.FileName, run.ScenarioName, run.StormName, run.EngineType, run.EnginePath);
            }
            _service.SetAllDone(false);
        }

        // the Solve Manager stops: it is no longer heard from
        public void Stop()
        {
            _alive.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void Dispose()
        {
            Stop();
            _alive.Dispose();
            try
            {
                _host.Close();
            }
            catch (Exception)
            {
                _host.Abort();
            }
        }
    }
}
