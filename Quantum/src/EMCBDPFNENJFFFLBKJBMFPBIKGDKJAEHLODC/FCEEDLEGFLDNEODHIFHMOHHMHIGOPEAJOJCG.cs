namespace EMCBDPFNENJFFFLBKJBMFPBIKGDKJAEHLODC
{
    /// <summary>
    /// A chat bubble style a user may pick for a line (the chat handler's colour): its number, its
    /// name and the permission it needs, empty when any user may use it.
    /// </summary>
    public sealed class FCEEDLEGFLDNEODHIFHMOHHMHIGOPEAJOJCG
    {
        private readonly int _id;
        private readonly string _name;
        private readonly string _requiredRight;

        public FCEEDLEGFLDNEODHIFHMOHHMHIGOPEAJOJCG(int id, string name, string requiredRight)
        {
            _id = id;
            _name = name;
            _requiredRight = requiredRight;
        }

        /// <summary>The permission the style needs; empty when any user may use it.</summary>
        public string HAJFAAAGPIBCLECAHPHHNHMLEFCGGKGHCEMI()
        {
            return _requiredRight;
        }
    }
}
