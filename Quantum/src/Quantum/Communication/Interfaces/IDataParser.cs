using System;
using System.Runtime.CompilerServices;

namespace Quantum.Communication.Interfaces
{
    /// <summary>
    /// Takes the bytes a connection receives; each connection works on its own clone.
    /// </summary>
    public interface IDataParser : IDisposable, ICloneable
    {
        void HandlePacketData(int length, byte[] data);
    }

    /// <summary>
    /// The parser a connection starts with: it keeps the first data received and asks the game
    /// client to switch the connection to the game parser, which then parses that data.
    /// </summary>
    public class InitialPacketParser : IDataParser
    {
        public delegate void SwitchParserRequestHandler();

        public event SwitchParserRequestHandler SwitchParserRequest;

        public byte[] CurrentData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandlePacketData(int length, byte[] data)
        {
            CurrentData = new byte[length];
            Buffer.BlockCopy(data, 0, CurrentData, 0, length);
            SwitchParserRequest?.Invoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            SwitchParserRequest = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            return new InitialPacketParser();
        }
    }
}
