/*
 * Stores one message by a user in a room, with a timestamp. The constructor first calls the static
 * InitializeRuntime hook and then stores its four arguments. Message is the only value that can
 * change afterwards.
 */
namespace Quantum.Rooms {
    using System.Runtime.CompilerServices;

    
    public struct RoomMessage
    {
        private readonly int _userId;

        private readonly int _roomId;

        /// <summary>
        /// This field is writable so that the Message setter can replace the text. Because
        /// RoomMessage is a struct, changes made through a copy do not reach the original.
        /// </summary>
        private string _message;

        private readonly double _timestamp;

        public int UserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _userId;
            }
        }

        public int RoomId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _roomId;
            }
        }

        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _message;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _message = value;
            }
        }

        public double Timestamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _timestamp;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoomMessage(int e, int m, string o, double s) : this()
        {
            InitializeRuntime();
            _userId = e;
            _roomId = m;
            Message = o;
            _timestamp = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
