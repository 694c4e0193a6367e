/*
 * Gives derived clients a channel to the engine service over net.tcp. Initialize builds a
 * ChannelFactory from the subclass Url and a named binding configuration and stores the proxy; the
 * state properties read the factory's state, and Close shuts it down and drops the Faulted handler
 * that CreateChannel attached.
 */
using System;
using System.ServiceModel;

namespace Lanbevel.XpSolveManager.ServiceContract
{
    public abstract class BaseClient
    {
        protected INamedPipeBindingService EngineProxy { get; private set; }

        private ChannelFactory<INamedPipeBindingService> _factory;

        public abstract Uri Url { get; }
        protected abstract void FactoryOnFaulted(object sender, EventArgs e);

        public void Initialize()
        {
            EngineProxy = CreateChannel();
        }

        /// <summary>
        /// Opened factories close gracefully and faulted ones abort; other states are left
        /// untouched, and protocol or faulted exceptions are swallowed.
        /// </summary>
        protected virtual void Close()
        {
            if (_factory == null) return;
            try
            {
                if (_factory.State == CommunicationState.Opened)
                {
                    _factory.Close();
                }
                else if (_factory.State == CommunicationState.Faulted)
                {
                    _factory.Abort();
                }
            }
            catch (ProtocolException)
            {// ignored 
            }
            catch (CommunicationObjectFaultedException)
            {// ignored 
            }
            _factory.Faulted -= FactoryOnFaulted;
        }

        protected virtual INamedPipeBindingService CreateChannel()
        {
            // A null Url falls back to the local default endpoint.
            var endpoint = new EndpointAddress(Url ?? new Uri("net.tcp://localhost:9000/NamedPipeBindingService"));
            var binding = new NetTcpBinding("NetTcpBinding_INamedPipeBindingService");
            _factory = new ChannelFactory<INamedPipeBindingService>(binding, endpoint);
            _factory.Faulted += FactoryOnFaulted;
            return _factory.CreateChannel();
        }
        /// <summary>
        /// No factory yet counts as Faulted, so IsFactoryValid is false before Initialize.
        /// </summary>
        protected virtual CommunicationState State => _factory?.State ?? CommunicationState.Faulted;
        protected bool IsFactoryValid
        {
            get
            {
                var state = State;
                return state != CommunicationState.Faulted && state != CommunicationState.Closing &&
                       state != CommunicationState.Closed;
            }
        }
        protected bool IsFactoryOpened => State == CommunicationState.Opened;  
    }
}
