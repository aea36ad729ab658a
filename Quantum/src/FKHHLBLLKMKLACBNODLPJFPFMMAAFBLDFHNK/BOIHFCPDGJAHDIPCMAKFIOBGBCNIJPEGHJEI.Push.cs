namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI
    {
        /// <summary>
        /// The count the push command (PushCommand) reads on the avatar it pushed, locking the
        /// pusher's push and pull for a week when it is 8 and the push ends on the door (declared
        /// nowhere). Nothing counts pushes, so it reads 0.
        /// </summary>
        public int PushCount;
    }
}
