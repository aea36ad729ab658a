using System.Runtime.CompilerServices;

namespace LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM
{
    /// <summary>
    /// The chat manager (the game's module 14): holds the queue that chat logs are written through;
    /// the game loop ticks that queue on every pass; holds the word filter and the pets' lines.
    /// </summary>
    public sealed partial class IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP
    {
        private readonly KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.LogQueueManager _logQueue;
        private readonly JNNDAIFNJLKFCIJGGEACJMJFGNMBDOMEBPEG.DMGPIIHCDBPAEOECBKCFHHELAHNONMJBJMJB _filter;
        private readonly PetLocale _petLocale;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP()
        {
            _logQueue = new KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.LogQueueManager();
            _filter = new JNNDAIFNJLKFCIJGGEACJMJFGNMBDOMEBPEG.DMGPIIHCDBPAEOECBKCFHHELAHNONMJBJMJB();
            _petLocale = new PetLocale();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.LogQueueManager CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF()
        {
            return _logQueue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JNNDAIFNJLKFCIJGGEACJMJFGNMBDOMEBPEG.DMGPIIHCDBPAEOECBKCFHHELAHNONMJBJMJB GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN()
        {
            return _filter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PetLocale LNMAAFNBJOJOGGJOKAAOMACFNFLFGNDCIMNF()
        {
            return _petLocale;
        }
    }
}
