namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI
    {
        /// <summary>
        /// The id of the item the wired teleport (TeleportToFurniBox) last set the avatar down on,
        /// which it leaves on the next jump; 0 (or -1 after a jump onto no item) for none. Only
        /// that box sets and reads it.
        /// </summary>
        public int CurrentItemId;
    }
}
