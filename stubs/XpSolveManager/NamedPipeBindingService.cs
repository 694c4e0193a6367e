// Stand-in for the service side of the XP Solve Manager (outside program): answers the calls of
// INamedPipeBindingService that its clients make.
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using Lanbevel.XpSolveManager.ServiceContract;

namespace Lanbevel.XpSolveManager
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class NamedPipeBindingService : INamedPipeBindingService
    {
        private readonly ConcurrentDictionary<string, DateTime> _lastHeard = new ConcurrentDictionary<string, DateTime>();
        private volatile bool _allDone;

        public SolveResults RunSwmm5Engine(EngineParam engineFiles, int delay)
        {
            // no caller in the product: not rebuilt in the stand-in
            throw new NotSupportedException("RunSwmm5Engine is not part of the stand-in");
        }

        public void SetAllDone(bool withErrors)
        {
            _allDone = true;
        }

        public bool IsAllSolveDone()
        {
            return _allDone;
        }

        public void Ping(string senderName)
        {
            _lastHeard[senderName] = DateTime.UtcNow;
        }

        public bool IsSenderActive(string senderName, TimeSpan timeout = default(TimeSpan))
        {
            return _lastHeard.TryGetValue(senderName, out var last) && DateTime.UtcNow - last <= timeout;
        }
    }
}
