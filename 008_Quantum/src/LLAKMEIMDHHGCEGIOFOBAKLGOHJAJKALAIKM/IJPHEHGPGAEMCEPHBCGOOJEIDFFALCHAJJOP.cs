using System.Runtime.CompilerServices;

namespace LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM
{
    /// <summary>
    /// The chat manager (the game's module 14): holds the queue that chat logs are written through;
    /// the game loop ticks that queue on every pass.
    /// </summary>
    public sealed partial class IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP
    {
        private readonly KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.LogQueueManager _logQueue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP()
        {
            _logQueue = new KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.LogQueueManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.LogQueueManager CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF()
        {
            return _logQueue;
        }
    }
}
