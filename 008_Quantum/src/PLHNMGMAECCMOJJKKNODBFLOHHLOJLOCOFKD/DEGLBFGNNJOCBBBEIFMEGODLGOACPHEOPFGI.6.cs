namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>The user's id, the users row it was loaded from.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PPDEPPGAFJOEPFNBCKCOEGCDAPJIBHOHMGOG() => _id;

        /// <summary>The connected client this user is logged in on, or null when it is offline.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN AELAHBFABJFNHMEDHONJLEBBFDIHAFAIACKC() =>
            Quantum.QuantumEnvironment.GetClientManager().GetConnectedClients().FirstOrDefault(client => client.GetHabbo() == this);

        /// <summary>The user's messenger (friends) component.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK() => _component11;

        /// <summary>The user's statistics (respect, favourite group, online time and the daily counters).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserStatistics KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA() => _component10;

        /// <summary>The user's membership record, or null when the user has none.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG() => _component7;

        /// <summary>Sets the user's name (a rename writes it to the users row after this).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BLLBONHIJBNPIEBJEGFJHCNBFBAHEEAINHJH(string e) => NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL = e;

        /// <summary>The room whose queue the user is waiting in; 0 when none.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KHAIMEABDCDMALLPDAEFBFCAJEEKKHBMOHJG() => _queuedRoomId;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CLFPPFPGIKCGCHJJAPMNLHDKKCPJHHKHLIAK(int e) => _queuedRoomId = e;

        /// <summary>Marks the first-visit flow as completed.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GPPMFDDJNEAPHIAHGNLPEHCLMAEEKECNJPAA(bool e) => _registrationCompleted = e;

        /// <summary>
        /// The per-instance hook the name matcher's constructor calls; the matcher needs nothing
        /// beyond its prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }
    }
}
