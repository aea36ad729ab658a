namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        /// <summary>
        /// Whether the wired kick (KickUser) may also kick staff and the owner. No column or
        /// settings packet holds it and nothing sets it, so it stays false.
        /// </summary>
        public bool AllowStaffKick;
    }
}
