namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>
        /// When the user's trade lock ends, in unix seconds (the trade opening MCHNLF… reads it,
        /// declared nowhere); above 0 and still to come it keeps the user from trading. Nothing
        /// locks a user's trading, so it is 0.
        /// </summary>
        public int FBFOGCNHPGMJPGGMKGPMHBAKBNJBHBDLJJFH() => 0;
    }
}
