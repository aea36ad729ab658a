namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    using System.Runtime.CompilerServices;

    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>The user's statistics (respect, favourite group, online time and the daily counters).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DHIEIHDEMFLGENJCAFIOAMEEODMMABNIONEF KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA() => _component10;

        /// <summary>The user's membership record, or null when the user has none.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG() => _component7;
    }
}
