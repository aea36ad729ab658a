namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
    {
        /// <summary>
        /// An avatar the wired teleport (TeleportToFurniBox) took off the item. The items of a tile
        /// act on the avatars standing there in the room user manager's status update
        /// (HIIPPJ….DANEIA…) and a pad is let go by the map's move (AMHBHP….GCKAFK…), both of which
        /// the teleport runs, so the item has nothing more to do.
        /// </summary>
        public void UserWalksOffFurni(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
        }

        /// <summary>
        /// An avatar the wired teleport set down on the item: as for leaving it, the status update
        /// the teleport runs after it applies what the item does.
        /// </summary>
        public void UserWalksOnFurni(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
        }
    }
}
