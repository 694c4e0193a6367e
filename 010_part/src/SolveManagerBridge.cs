/*
 * Connects to a local WCF service over NetTcp and polls it on a background task, reporting to a
 * caller-supplied handler. The constructor builds the channel factory and proxy, then starts the
 * poll loop. Each pass asks whether all solves are done, then whether the "SolveManager" sender is
 * still active. An inactive result or a communication or timeout error notifies the handler,
 * closes the factory and ends the loop.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Lanbevel.XpSolveManager.ServiceContract;

namespace SolveManagerBridge
{
    public interface ISolveManagerStateHandler
    {
        void OnSolveDone();
        void OnSolveManagerInactive();
    }

    public class SolveManagerClient
    {
        const string EndpointAddressStr = "net.tcp://localhost:9000/NamedPipeBindingService";
        const string NetTcpBindingStr = "NetTcpBinding_INamedPipeBindingService";

        private INamedPipeBindingService _engineProxy;
        private ICommunicationObject _factory;
        private ISolveManagerStateHandler _state;

        public SolveManagerClient(ISolveManagerStateHandler state)
        {
            EndpointAddress endpointAddress = new EndpointAddress(EndpointAddressStr);
            NetTcpBinding nettcpBinding = new NetTcpBinding()
            {
                Name = NetTcpBindingStr,
            };
            var factory = new ChannelFactory<INamedPipeBindingService>(nettcpBinding, endpointAddress);
            factory.Faulted += ChannelFactory_Faulted;
            _engineProxy = factory.CreateChannel();
            _factory = factory;
            _state = state;
            // The constructor returns without waiting for this task, and the loop runs until one
            // of its break paths.
            Task.Factory.StartNew(PollSolveManagerState);
        }

        private void ChannelFactory_Faulted(object sender, EventArgs e)
        {
            // A factory fault only closes the factory and does not itself stop the poll loop.
            Close();
        }

        private void Close()
        {
            if (_factory != null)
            {
                // The handler is detached first, so a fault raised while closing cannot re-enter
                // this method.
                _factory.Faulted -= ChannelFactory_Faulted;
                if (_factory.State == CommunicationState.Opened)
                {
                    try
                    {
                        _factory.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void PollSolveManagerState()
        {
            Thread.Sleep(3000); // wait 3s for SolveManager service to start

            while (true)
            {
                try
                {
                    Thread.Sleep(1000);
                    if (_engineProxy.IsAllSolveDone())
                    {
                        // This fires on every pass where the call returns true, so it can repeat
                        // about every two seconds.
                        _state.OnSolveDone();
                    }

                    Thread.Sleep(1000);
                    if (!_engineProxy.IsSenderActive("SolveManager", TimeSpan.FromSeconds(4.0)))
                    {
                        _state.OnSolveManagerInactive();
                        Close();
                        break;
                    }
                }
                catch (AccessViolationException)
                {
                    // Polling stops here without notifying the handler or closing the factory.
                    break;
                }
                catch (Exception e) when (e is CommunicationException || e is TimeoutException)
                {
                    _state.OnSolveManagerInactive();
                    Close();
                    break;
                }
            }
        }
    }
}
