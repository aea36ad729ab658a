using System.Runtime.CompilerServices;

namespace GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM
{
    /// <summary>
    /// A weekly reward of a game center game for a ranking position (a games_rewards row): the
    /// furniture given (looked up among the game's furniture when handed out) and its extra data.
    /// </summary>
    public sealed class EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO
    {
        private readonly int _itemId;
        private readonly string _extraData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EBEHLCFDMGDOKIBAEAOFAHLAAGGCFAEPIEJO(int itemId, string extraData)
        {
            _itemId = itemId;
            _extraData = extraData;
        }

        /// <summary>
        /// The furniture given; null when the game has no furniture with its id.
        /// </summary>
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Quantum.QuantumEnvironment.GetGame().GetItemManager().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(_itemId, out FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP definition);
                return definition;
            }
        }

        /// <summary>
        /// The item's extra data for the winner, {username} standing for its name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string OJKBAAHMGNGMMFILMIKGBCMGJOOHNGKONOKD(string username)
        {
            return _extraData.Replace("{username}", username);
        }
    }
}
