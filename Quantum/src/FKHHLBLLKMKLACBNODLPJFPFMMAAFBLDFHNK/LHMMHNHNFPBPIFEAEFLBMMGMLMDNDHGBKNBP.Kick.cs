namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
    {
        /// <summary>
        /// The room's kick setting the kick handler (KLPHLH…'s 187) reads (declared nowhere): 2 lets
        /// anyone kick, 0 only the owner among those with rights. No column or settings packet
        /// holds it, so it reads 0.
        /// </summary>
        public int IHNLBFPLONEMECNIGHCJHJHAFEFECCABKHKC;
    }
}
