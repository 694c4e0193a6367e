/*
 * Declares the WCF contract clients call to run an engine job, mark and query overall completion,
 * and record pings to check whether a named sender is active.
 */
using System;
using System.ServiceModel;

namespace Lanbevel.XpSolveManager.ServiceContract
{
    [ServiceContract]
    public interface INamedPipeBindingService
    {
        [OperationContract]
        SolveResults RunSwmm5Engine(EngineParam engineFiles, int delay);

        [OperationContract]
        void SetAllDone(bool withErrors);

        [OperationContract]
        bool IsAllSolveDone();

        [OperationContract]
        void Ping(string senderName);

        [OperationContract]
        bool IsSenderActive(string senderName, TimeSpan timeout = default(TimeSpan));
    }
}
