using System.Runtime.CompilerServices;

namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// The game's module 33: the games manager, P5's GameManager under the names its obfuscated
    /// callers use (a game by id, joining a game of a kind).
    /// </summary>
    public sealed class PKAEFNHCFFNGABJBJFHJDFAFIMMIPDAHMBLD : Quantum.Games.GameManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OKJPKHNLBCBEIOAKHILMOOPJKAFCDKOHEOPH(int gameId, out EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA game)
        {
            TryGetGame(gameId, out Quantum.Games.Game found);
            game = found as EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA;
            return game != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PKGJFLDDHHOGNDGMPMLCCEPCMFECBNAFJIJM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB kind, bool fromGameCenter)
        {
            JoinGame(client, kind, fromGameCenter);
        }
    }
}
