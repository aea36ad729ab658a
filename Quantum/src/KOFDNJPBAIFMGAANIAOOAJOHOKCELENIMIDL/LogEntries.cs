using System.Runtime.CompilerServices;

namespace KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL
{
    /// <summary>
    /// One chat line waiting to be written to the chat log.
    /// </summary>
    public sealed class JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE
    {
        private readonly int _userId;
        private readonly string _message;
        private readonly double _timestamp;

        public readonly int RoomId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE(int userId, int roomId, string message, double timestamp)
        {
            _userId = userId;
            RoomId = roomId;
            _message = message;
            _timestamp = timestamp;
        }

        public int HBCPADCHMAELIPAMKMKJMCFGOOGKEMCIPBEE() => _userId;

        public double JBJPBCOFMPAKLCJBOFKFGJGICOGLOBOHADHF() => _timestamp;

        public string GFPJLMNLCMFKFDHNHLGPMJBFKNEELMENAAGI() => _message;
    }

    /// <summary>
    /// One action of a staff member's client waiting to be written to the staff log.
    /// </summary>
    public sealed class IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK
    {
        private readonly int _userId;
        private readonly string _data;
        private readonly string _machineId;
        private readonly double _timestamp;

        public readonly int RoomId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IGMPMBEBOIGHAJAIKNCPGJGHHGJMCOLJFJOK(int userId, string data, int roomId, string machineId, double timestamp)
        {
            _userId = userId;
            _data = data;
            RoomId = roomId;
            _machineId = machineId;
            _timestamp = timestamp;
        }

        public int HBCPADCHMAELIPAMKMKJMCFGOOGKEMCIPBEE() => _userId;

        public double JBJPBCOFMPAKLCJBOFKFGJGICOGLOBOHADHF() => _timestamp;

        public string JNEBDGFEGPIDGGEOJOINFEDBGLPJKGFHMPFL() => _data;

        public string CPPIAJPCIJNIKFONJDFHIMLMOOMHGPFMFKMN() => _machineId;
    }
}
