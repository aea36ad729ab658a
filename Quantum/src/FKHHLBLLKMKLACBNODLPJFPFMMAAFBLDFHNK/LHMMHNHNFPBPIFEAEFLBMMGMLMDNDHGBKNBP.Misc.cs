namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        /// <summary>
        /// Whether a respect (JKIKOJ…) also sends the room the receiver's details; no column,
        /// setting or command sets it, so it stays false.
        /// </summary>
        public bool OJCAPBHAEJKDGPJNBOOBHCDDOLHKBOMMONDC;
    }
}
