namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    /// <summary>
    /// A kind, stored as its number (0 for none of these). The navigator's categories name two
    /// (the one whose actions need a running room competition, and the one sent under the
    /// competition's name); the navigator's list requests (DDHHBK…) name the types whose categories they list.
    /// </summary>
    public enum NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF
    {
        HCCKFNJJCDEEEIAFIGCDCMIDDGLOCNGPEFFFI = 1,
        OECIIIAHALCNPJENNHDEFKFPCKDHFFHAACFD = 2,
        BANNED,
        CHAT_MESSAGE,
        COMPOSER,
        COMPOSER_ENTRY_ERROR,
        ERROR_GENERIC,
        FLAT_CONTROL,
        OBJECTS,
        WALKAWAY
    }
}
