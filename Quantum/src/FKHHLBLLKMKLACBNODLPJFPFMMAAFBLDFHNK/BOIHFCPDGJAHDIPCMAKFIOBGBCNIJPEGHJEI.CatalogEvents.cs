namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI
    {
        /// <summary>
        /// The effect the avatar showed before a wired freeze put its own on (declared nowhere;
        /// the freeze-for-a-while effect, WiredEffectTempOnly, keeps it here and puts it back).
        /// </summary>
        public int LastEffect;
    }
}
