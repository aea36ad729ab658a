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

        /// <summary>
        /// The chat bubble styles, which the chat handler checks a line's colour against.
        /// </summary>
        private readonly EMCBDPFNENJFFFLBKJBMFPBIKGDKJAEHLODC.ChatStyleManager _styles = new EMCBDPFNENJFFFLBKJBMFPBIKGDKJAEHLODC.ChatStyleManager();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EMCBDPFNENJFFFLBKJBMFPBIKGDKJAEHLODC.ChatStyleManager EPAKIKBCEBEBLALIDMCCMADJDBKFKGDHICHM()
        {
            return _styles;
        }
    }
}
