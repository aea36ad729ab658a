using System.Runtime.CompilerServices;

namespace LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM
{
    public sealed partial class IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP
    {
        /// <summary>
        /// The chat commands, which every room message passes first.
        /// </summary>
        private readonly NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA _commands = new NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA JFLDMALLOBJBFMFCAGFLNDMJNGAFLGKECPCI()
        {
            return _commands;
        }
    }
}
