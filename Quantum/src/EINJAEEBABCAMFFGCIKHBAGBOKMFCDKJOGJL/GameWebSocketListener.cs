/*
 * Accepts game WebSocket connections through a Fleck server built from configuration settings,
 * optionally over TLS with a certificate file. Each new socket gets an open handler that checks a
 * fixed set of headers and the Origin before raising ConnectionReceived. Rejected sockets are
 * closed, and an origin mismatch also registers the client address with the connection manager. A
 * flag list is filled at construction and returned by GetFlags. It decides whether the
 * forwarded-IP header is required and whether it is used as the client address. Stop disposes the
 * server and tolerates a listener that was never started.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Fleck;
using Quantum.Communication;
using Quantum.Core;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.Runtime.CompilerServices;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using log4net;

namespace EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL
{
    public class GameWebSocketListener : CMCAFLPHCMHIEPLOFGHFHCFBNJENHHJAMIPI
    {
        private static readonly string OriginHeader;
        /// <summary>
        /// Every name here must be present when a socket opens, except CloudflareIpHeader, which is
        /// enforced only when the forwarded flag is set.
        /// </summary>
        private static readonly string[] RequiredHeaders;
        public static readonly string CloudflareIpHeader;
        private WebSocketServer Server;
        private List<MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG> ListenerFlags;

        public delegate void ConnectionHandler(CMCAFLPHCMHIEPLOFGHFHCFBNJENHHJAMIPI Listener, object Connection);

        public event ConnectionHandler ConnectionReceived;

        static GameWebSocketListener()
        {
            CloudflareIpHeader = "CF-Connecting-IP";
            OriginHeader = "Origin";
            // The two header names are assigned first so the array holds their values rather than
            // nulls.
            RequiredHeaders = new string[] { "Connection", "Upgrade", "Cache-Control", "User-Agent", OriginHeader, CloudflareIpHeader };
        }

        public GameWebSocketListener(ConfigurationData config)
            : base()
        {
            ListenerFlags = new List<MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG>();
            string bindIp = config.GetValue("ws.tcp.bindip");
            // These settings are parsed before the enabled check, so a malformed port or boolean
            // throws even when the listener is disabled.
            int port = int.Parse(config.GetValue("ws.tcp.html5.port"));
            bool secure = Convert.ToBoolean(config.GetValue("ws.tcp.secure"));
            string certFile = config.GetValue("ws.secure.cert.file");
            string certPassword = config.GetValue("ws.secure.cert.pw");
            if (!Convert.ToBoolean(config.GetValue("ws.tcp.html5.enabled")))
            {
                // Returning here leaves Server null and the flag list empty.
                return;
            }
            if (Convert.ToBoolean(config.GetValue("ws.tcp.html5.proxybycloudflare")))
            {
                ListenerFlags.Add(MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG.UseForwardedHeader);
            }
            Server = new WebSocketServer(string.Concat(secure ? "wss" : "ws", "://", bindIp, ":", port))
            {
                EnabledSslProtocols = SslProtocols.Tls12
            };
            if (secure)
            {
                // The certificate file is resolved inside the Extra folder under the application's
                // startup directory.
                Server.Certificate = new X509Certificate2(Path.Combine(Application.StartupPath, "Extra\\" + certFile), certPassword);
            }
            // Disables Nagle's algorithm so small messages are sent without coalescing delay.
            Server.ListenerSocket.NoDelay = true;
            Server.Start(OnClientConnected);
            ConnectionHandling.Log.Info((object)("Game websocket manager started in " + Server.Location));
        }

        public override List<MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG> GetFlags()
        {
            return ListenerFlags;
        }

        private void LogError(string message)
        {
            ConnectionHandling.Log.Error((object)("Listener websocket error: " + message));
        }

        private void OnClientConnected(IWebSocketConnection connection)
        {
            connection.OnOpen += () => OnClientOpen(connection);
            // Errors are only logged; the socket is not closed here.
            connection.OnError = OnClientError;
        }

        private void OnClientError(Exception exception)
        {
            LogError(exception.ToString());
        }

        public void OnClientOpen(IWebSocketConnection connection)
        {
            foreach (string header in RequiredHeaders)
            {
                if (connection.ConnectionInfo.Headers.ContainsKey(header))
                {
                    continue;
                }
                // A missing forwarded-IP header is tolerated only when the listener is not behind
                // the proxy.
                if (header == CloudflareIpHeader && !ListenerFlags.Contains(MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG.UseForwardedHeader))
                {
                    continue;
                }
                ConnectionHandling.Log.Warn((object)("WebSocket connection denied, missing header: " + header));
                connection.Close();
                return;
            }
            // The loop above guarantees Origin exists, so this indexer lookup finds a value.
            if (IsAllowedOrigin(connection.ConnectionInfo.Headers[OriginHeader], ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.CNEIKNKNGEAKKNODHCIJDGBKILCFBEDHPFEN()))
            {
                ConnectionReceived(this, connection);
            }
            else
            {
                // Behind the proxy, the address registered is the forwarded header value, not the
                // proxy's socket address.
                ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetConnectionManager().RegisterAttempt(ListenerFlags.Contains(MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG.UseForwardedHeader) ? connection.ConnectionInfo.Headers[CloudflareIpHeader] : connection.ConnectionInfo.ClientIpAddress, FJGMDCGEDHDOJIGFLCCMDBGMGKFNJANHGNEP.Warning);
                connection.Close();
            }
        }

        private static bool IsAllowedOrigin(string origin, string host)
        {
            if (string.IsNullOrEmpty(origin) || string.IsNullOrEmpty(host))
            {
                return false;
            }
            int index = origin.IndexOf("://", StringComparison.Ordinal);
            if (index < 0)
            {
                return false;
            }
            string authority = origin.Substring(index + 3).TrimEnd('/');
            if (string.Equals(authority, host, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (!authority.StartsWith(host + ":", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string port = authority.Substring(host.Length + 1);
            if (port.Length == 0)
            {
                return false;
            }
            // The port must be non-empty and made only of ASCII digits, so "play.test:" and
            // "play.test:80a" fail; its numeric range is not checked.
            foreach (char c in port)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        public void Stop()
        {
            Server?.Dispose();
            // Clearing the field makes a repeated Stop call a no-op.
            Server = null;
        }
    }
}
