using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Users.Components;

namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// The user's interaction in its room: its avatar there, which an item may hold on its way;
        /// null while the user has no avatar in a room.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InteractionTracker GetInteractionTracker()
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC()?.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetId());
            return roomUser == null ? null : new InteractionTracker(roomUser);
        }
    }
}
