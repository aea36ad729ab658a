using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        /// <summary>
        /// The room's timer (declared nowhere): the room timer's get event makes it for the timer
        /// furniture on the floor; the save and toggle events change it. None while the room has
        /// not been asked for it.
        /// </summary>
        public Quantum.Game.Rooms.Timers.RoomTimer Timer;

        private readonly List<int> _bannedUsers = new List<int>();

        /// <summary>
        /// The ids of the users banned from the room (declared nowhere), which the banned users
        /// request lists and the unban lifts. Nothing in this version bans a user from a room (the
        /// kick, 187, only removes), so it stays empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<int> GetBannedUsers()
        {
            return _bannedUsers;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Unban(int userId)
        {
            _bannedUsers.Remove(userId);
        }
    }
}
