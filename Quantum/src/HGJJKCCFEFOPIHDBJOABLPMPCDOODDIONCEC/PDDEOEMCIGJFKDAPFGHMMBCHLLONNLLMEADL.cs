namespace HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC
{
    /// <summary>
    /// Declared nowhere; written from its callers: the group purchase and the group creation window
    /// read BIAEPN… as the credits a group costs. No file gives the price, so a group costs none.
    /// </summary>
    internal static class PDDEOEMCIGJFKDAPFGHMMBCHLLONNLLMEADL
    {
        public const int BIAEPNFOPBINNDGFFFHCFANHGAADABMAOCAN = 0;
    }
}
