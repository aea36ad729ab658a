using System;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;

namespace Quantum.Transport
{
    /// <summary>
    /// The hub connection a <see cref="TeamAgentTransactor"/> talks to the team server over. A
    /// plain Start uses the transport that <see cref="TransportFactory"/> makes, when one is set.
    /// </summary>
    public class ClientHubProxyConnection : HubConnection
    {
        public ClientHubProxyConnection(string url) : base(url)
        {
        }

        public static Func<IClientTransport> TransportFactory { get; set; }

        public new Task Start()
        {
            var transportFactory = TransportFactory;
            return transportFactory == null ? base.Start() : base.Start(transportFactory());
        }
    }
}
