namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    /// <summary>
    /// What a navigator category lets the client do with its result list, stored and sent as its
    /// number; 0 allows nothing.
    /// </summary>
    public enum DEEKCNCKPBCLDNLALMAANGNKFKNOAEOBAHOK
    {
    }
}
