/*
 * Holds per-connection client details: the address and the optional transport type are fixed at
 * construction, while the API level and the session id can be set later.
 */
using System.Net;

namespace Quantum.Server {
  public class ClientConnectionData {
    public ClientConnectionData(IPAddress ipAddress, ClientTransportType? clientTransportType = null) {
      ClientTransportType = clientTransportType;
      IpAddress           = ipAddress;
    }

    public int              ClientApiLevel      { get; set; }
    public ClientTransportType? ClientTransportType { get; }
    public IPAddress        IpAddress           { get; }
    public System.Guid?     ClientSessionId     { get; set; }
  }
}
