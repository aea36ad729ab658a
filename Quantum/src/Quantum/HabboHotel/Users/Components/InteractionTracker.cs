using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace Quantum.HabboHotel.Users.Components
{
    /// <summary>
    /// What holds a user's avatar in the middle of an interaction (declared nowhere; written from
    /// its caller, the cancel of an interaction): the avatar an item (a teleport, a linked tile)
    /// holds on its way, which a reset lets go.
    /// </summary>
    public class InteractionTracker
    {
        private readonly RoomUser _roomUser;

        public InteractionTracker(RoomUser roomUser)
        {
            _roomUser = roomUser;
        }

        /// <summary>Lets the avatar go from the item that held it.</summary>
        public void Reset()
        {
            _roomUser.IGMIMEGCHLEGAPILHEJPNBCGGNHCBFCENAON();
        }
    }
}
