using System;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Utilities;

namespace OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA
{
    /// <summary>
    /// The ids the packet manager routes incoming packets by. Registrations cast plain numbers to
    /// it, so it needs no named member to route them.
    /// </summary>
    public enum JOAIKCKKEBGGPKHAKDNFKIMCAGOCCBHEDFAH
    {
    }

    /// <summary>
    /// One incoming packet (ClientPacket): its header and the body that handlers read in order.
    /// </summary>
    public class BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM
    {
        private readonly byte[] _body;
        private int _pointer;

        public readonly short Id;

        /// <summary>
        /// The frame as the parser cuts it: the 2-byte header followed by the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM(short header, byte[] frame)
        {
            Id = header;
            _body = frame ?? new byte[0];
            _pointer = _body.Length >= 2 ? 2 : _body.Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int RemainingLength()
        {
            return _body.Length - _pointer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] ReadBytes(int length)
        {
            if (length > RemainingLength())
                length = RemainingLength();

            byte[] data = new byte[length];
            Buffer.BlockCopy(_body, _pointer, data, 0, length);
            _pointer += length;
            return data;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string PopString()
        {
            if (RemainingLength() < 2)
                return string.Empty;

            int length = HabboEncoding.DecodeInt16(_body, _pointer);
            _pointer += 2;
            if (length < 0 || length > RemainingLength())
            {
                _pointer = _body.Length;
                return string.Empty;
            }
            string value = QuantumEnvironment.GetDefaultEncoding().GetString(_body, _pointer, length);
            _pointer += length;
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PopInt()
        {
            if (RemainingLength() < 4)
                return 0;

            int value = HabboEncoding.DecodeInt32(_body, _pointer);
            _pointer += 4;
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PopBoolean()
        {
            return RemainingLength() > 0 && _body[_pointer++] == 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            string body = QuantumEnvironment.GetDefaultEncoding().GetString(_body, 2, Math.Max(0, _body.Length - 2));
            for (int i = 0; i <= 13; i++)
                body = body.Replace(((char)i).ToString(), "[" + i + "]");
            return "[" + Id + "] BODY: " + body;
        }

        public int EFLDDKHBELAIMJEEMOPNGNKHFOOEIGPKHKHK() => PopInt();
    }
}
