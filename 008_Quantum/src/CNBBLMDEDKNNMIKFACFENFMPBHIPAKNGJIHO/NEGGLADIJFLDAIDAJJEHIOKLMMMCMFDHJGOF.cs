namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    /// <summary>
    /// A navigator category's type, stored as its number (0 for a plain category). Its callers
    /// name two: the one whose actions need a running room competition, and the one sent under
    /// the competition's name.
    /// </summary>
    public enum NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF
    {
        HCCKFNJJCDEEEIAFIGCDCMIDDGLOCNGPEFFFI = 1,
        OECIIIAHALCNPJENNHDEFKFPCKDHFFHAACFD = 2
    }
}
