using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL;
using Quantum.Communication;

namespace Quantum.Network
{
    public partial class GamePacketParser
    {
        /// <summary>
        /// Each parser reads one client's connection into its own buffer, large enough for a held
        /// partial frame plus one full receive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GamePacketParser(GameClient client, ConnectionInformation connection)
        {
            _client = client;
            _connection = connection;
            _packets = new Queue<ClientPacket>();
            _buffer = new byte[SocketBufferSettings.LargeBufferSize];
            _stream = new MemoryStream(_buffer);
            _reader = new BinaryReader(_stream);
        }
    }
}
