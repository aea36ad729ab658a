/*
 * Stores one message by a user in a room, with a timestamp and an extra string. The constructor
 * first calls the static InitializeRuntime hook and then stores its five arguments. Only Message
 * can change after construction.
 */
namespace Quantum.Rooms {
    using System.Runtime.CompilerServices;

    
    public struct DetailedRoomMessage
    {
        private readonly int _userId;

        private readonly int _roomId;

        /// <summary>
        /// This field is not readonly because the Message setter can replace the text later. Since
        /// this is a struct, setting Message on a copy leaves the original unchanged.
        /// </summary>
        private string _message;

        private readonly double _timestamp;

        private readonly string _extra;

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

        public string Extra
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _extra;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailedRoomMessage(int e, int m, string o, double s, string x) : this()
        {
            InitializeRuntime();
            _userId = e;
            _roomId = m;
            // This goes through the setter rather than the field. That is legal here only because
            // : this() has already assigned all fields.
            Message = o;
            _timestamp = s;
            _extra = x;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
