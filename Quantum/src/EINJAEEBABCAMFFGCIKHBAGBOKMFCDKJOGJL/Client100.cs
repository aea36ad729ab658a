using System;
using System.Runtime.CompilerServices;
using System.Net.Sockets;
using log4net;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Text;
using CPOKIHGBFNJEKNCDJPDGAGAODGDIIBHBLBMK;
using System.Reflection;
using System.Collections.Generic;
using EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL;

namespace EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL
{
    public class SocketListener : CMCAFLPHCMHIEPLOFGHFHCFBNJENHHJAMIPI
    {
        #region Their Fields

        private Socket _listener;

        private Quantum.Communication.ConnectionHandling _manager;


        private bool _noDelay;

        public bool IsAccepting;

        #endregion

        #region Their Properties

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override List<MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG> GetFlags()
        {
            
            return _clients;
        }

        #endregion

        private static readonly int AcceptBatchSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SocketListener()
        {
            // This runs before the fields are assigned, so it cannot rely on AcceptBatchSize or
            // AcceptDelay.
            InitializeRuntime();
            AcceptBatchSize = 30;
            AcceptDelay = 20;
        }

        private static readonly int AcceptDelay;
        public SocketListener.ConnectionHandler OnConnection;
        private List<MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG> _clients;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SocketListener(Quantum.Communication.ConnectionHandling manager, Quantum.Core.ConfigurationData config)
        {
            _manager = manager;
            _clients = new List<MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG>();
            _noDelay = true;
            System.Net.IPAddress bindIp = System.Net.IPAddress.Parse((string)LookupByName(config, "game.tcp.bindip"));
            int port = int.Parse((string)LookupByName(config, "game.tcp.port"));
            _listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            _listener.Bind(new System.Net.IPEndPoint(bindIp, port));
            _listener.Listen(100);
            LogInfo(Quantum.Communication.ConnectionHandling.Log, "Game socket listening on " + GetLocalEndPoint(_listener));
        }

        #region Listen For Connections
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WaitForConnection()
        {
            try
            {
                // If the manager refuses, no accept is pending afterwards and nothing here re-arms
                // the loop.
                if (_manager.CanAcceptConnections())
                {
                    _listener.BeginAccept(new AsyncCallback(OnAcceptSocket), _listener);
                    
                    // This is set only once BeginAccept has returned without throwing; a failure
                    // leaves it unchanged and is swallowed.
                    IsAccepting = true;
                }
            }

            catch { }
        }

        #endregion

        #region AcceptTcpCallback
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAcceptSocket(IAsyncResult e)
        {
            Socket socket = null;
            try
            {
                // This is cleared before EndAccept so that IsAccepting is false while no accept is
                // pending.
                IsAccepting = false;
                // Any failure from here on is swallowed, so one bad connection never stops the
                // accept loop, which is re-armed below in every case.
                socket = (Socket)EndAccept(_listener, e);
                SetNoDelay(socket, _noDelay);
                ConfigureSocket(socket);
                RaiseConnection(OnConnection, this, socket);
            }
            catch { }
            // A new accept is armed at once unless the manager's counter is a multiple of
            // AcceptBatchSize (30). On a multiple, including zero, accepting pauses for
            // AcceptDelay (20 ms) first, which throttles bursts of connections.
            if (_manager.ConnectionCounter % AcceptBatchSize != 0)
            {
                WaitForConnection();
                return;
            }
            // The continuation runs on a thread-pool thread, so WaitForConnection can be reached
            // from threads other than the accept callback.
            Task.Delay(AcceptDelay).ContinueWith(OnDelayElapsed);
        }
        #endregion

        #region ConfigureSocket

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ConfigureSocket(Socket e)
        {
            
                int size;

                byte[] keepAlive;
                size = Marshal.SizeOf(default(uint));
            keepAlive = new byte[size * 3];

            CopyBytes(ToBytes(1), 0, keepAlive, 0, size);
            // The block follows the three-uint layout of the Windows keep-alive control: on/off
            // flag, idle time and probe interval, both in milliseconds. With 4-byte uints the
            // buffer is 12 bytes, filled as 1, then 70000 ms at offset 4, then 3000 ms at offset
            // 8.
            CopyBytes(ToBytes(70000), 0, keepAlive, size, size);
            System.Buffer.BlockCopy(BitConverter.GetBytes(3000u), 0, keepAlive, size * 2, size);
            // With linger disabled, Close returns at once instead of waiting for unsent data to
            // drain.
            e.SetSocketOption(SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.DontLinger, true);

            SetOption(e, SocketOptionLevel.Socket, System.Net.Sockets.SocketOptionName.KeepAlive, true);

            // The buffer must already be filled and keep-alive switched on before this call, or
            // the custom timings are not applied.
            IoControl(e, IOControlCode.KeepAliveValues, keepAlive, null);
            
                    
        }

        #endregion

        #region DisconnectListener
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Shutdown()
        {
            // Closing the socket makes any pending accept complete with an exception, which
            // OnAcceptSocket swallows.
            _listener.Close();
        }
        #endregion







        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDelayElapsed(Task e)
        {
            WaitForConnection();
        }

        public delegate void ConnectionHandler(CMCAFLPHCMHIEPLOFGHFHCFBNJENHHJAMIPI Listener, object Connection);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupByName(object e, object m)
        { return ((Quantum.Core.ConfigurationData)e).GetValue((string)m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalEndPoint(object e) { return ((Socket)e).LocalEndPoint; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogInfo(object e, object m) { ((ILog)e).Info(m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanAccept(object e) { return ((Quantum.Communication.ConnectionHandling)e).CanAcceptConnections(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object
        EndAccept(object e, object m)
        { return ((Socket)e).EndAccept((IAsyncResult)m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void
        SetNoDelay(object e, bool m)
        { ((Socket)e).NoDelay = m; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseConnection(object e, object m, object o) { ((SocketListener.ConnectionHandler)e).Invoke((CMCAFLPHCMHIEPLOFGHFHCFBNJENHHJAMIPI)m, o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBytes(uint e) { return BitConverter.GetBytes(e); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyBytes(object e, int m, object o, int s, int x) { System.Buffer.BlockCopy((Array)e, m, (Array)o, s, x); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOption(object e, SocketOptionLevel m, SocketOptionName o, bool s) { ((Socket)e).SetSocketOption(m, o, s); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IoControl(object e, IOControlCode m, object o, object s) { return ((Socket)e).IOControl(m, (byte[])o, (byte[])s); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}

namespace EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL
{
    public static class SocketBufferSettings
    {
        public static readonly int BufferSize;

        public static readonly int MaxMessageSize;

        public static readonly int HeaderSize;

        public static readonly int LargeBufferSize;

        public static readonly int MaxQueuedPackets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SocketBufferSettings()
        {
            InitializeRuntime();
            BufferSize = 5120;
            // This keeps 4 bytes of the buffer in reserve, so 5120 - 4 = 5116.
            MaxMessageSize = BufferSize - 4;
            HeaderSize = 12;
            LargeBufferSize = 16384;
            MaxQueuedPackets = 50;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}

namespace CPOKIHGBFNJEKNCDJPDGAGAODGDIIBHBLBMK
{
    internal partial class DelegateBinder
    {
        internal delegate void ObjectHandler(object o);

        internal static Module TargetModule;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegates(int typemdt)
        {
            Type delegateType;
            FieldInfo fieldInfo;
                // 33554432 is the TypeDef table prefix (0x02000000) of a metadata token, so
                // typemdt is a row number in that table.
                delegateType = (Type)ResolveType(TargetModule, 33554432 + typemdt);
            FieldInfo[] fields = delegateType.GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                fieldInfo = fields[i];
                // The field's token row is reused as a MethodDef row (prefix 0x06000000). Each
                // static field of the delegate type is therefore bound to the method that has the
                // same row number, and the delegate signature must match that method or
                // CreateDelegate throws.
                MethodInfo newMethod = (MethodInfo)TargetModule.ResolveMethod(GetMetadataToken(fieldInfo) + 100663296);
                // A null target sets static fields only.
                SetFieldValue(fieldInfo, null, (MulticastDelegate)Delegate.CreateDelegate(delegateType, newMethod));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DelegateBinder()
        {
            InitializeRuntime();
            hxe(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DelegateBinder()
        {
            InitializeRuntime();
            TargetModule = GetTypeFromHandle(BILELLLMEAFBPKAIJJBLNGOCFLFKBCPAGCJC.MADGOPGLHABIOOFHBAPANDAJEFNPNAFMNLEP.KJONCODAKCLJOGHJGLGFCEKBPNNEDKEOFMJN(33555926)).Assembly.ManifestModule;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveType(object e, int m) { return ((Module)e).ResolveType(m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMetadataToken(object e) { return ((MemberInfo)e).MetadataToken; }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFieldValue(object e, object m, object o) { ((FieldInfo)e).SetValue(m, o); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle e) { return Type.GetTypeFromHandle(e); }
    }
}
