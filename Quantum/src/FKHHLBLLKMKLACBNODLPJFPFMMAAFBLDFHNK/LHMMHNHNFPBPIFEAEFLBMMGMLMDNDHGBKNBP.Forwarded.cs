using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    /// <summary>
    /// Room members only the item's and the user's forwards call (LOLBNP….InvokeRoomSecondaryAction,
    /// DEGLBF….IsRoomFlagSet, CheckRoomValue, SetRoomValue), written from those callers; nothing
    /// else names them or what they stand for.
    /// </summary>
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        /// <summary>
        /// The room's flag the user's IsRoomFlagSet reads; nothing sets it, so it reads false.
        /// </summary>
        private bool userFlag;

        /// <summary>
        /// The value the user's SetRoomValue gives the room (0 until one is given).
        /// </summary>
        private int userValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NFGEGMGELLMBGPFECOOCINHDCFOCADECOHBD()
        {
            return userFlag;
        }

        /// <summary>
        /// Whether the value is the one the user's SetRoomValue gave the room last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CGJOEMGGPHEPOBHMEGNLDKBFLLOPNOKKBELM(int value)
        {
            return userValue == value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OKCABGPMOKGDCNNOHAJGCIGOHCBHBPHCLFKK(int value)
        {
            userValue = value;
        }

        /// <summary>
        /// The item's second room action, with the same arguments as the team tiles' step
        /// (ABPEEFBK…): the item's id, the user and the item. Nothing tells what it does, so it
        /// changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MHGKLDJEODFCBBCNEADCABLMIGCPECNCENJA(int itemId, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
        }
    }
}
