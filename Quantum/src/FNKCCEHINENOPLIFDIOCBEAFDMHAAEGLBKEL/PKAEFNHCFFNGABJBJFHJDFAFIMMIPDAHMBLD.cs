using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL
{
    /// <summary>
    /// The game's module 33: the games manager. Its games by id (the room's and the user's game
    /// lookups) and joining a game of a kind (the web socket's game request). No game kind ships in
    /// this version, so nothing adds a game and a join finds none.
    /// </summary>
    public sealed class PKAEFNHCFFNGABJBJFHJDFAFIMMIPDAHMBLD
    {
        private readonly ConcurrentDictionary<int, EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA> _games = new ConcurrentDictionary<int, EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OKJPKHNLBCBEIOAKHILMOOPJKAFCDKOHEOPH(int gameId, out EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA game)
        {
            return _games.TryGetValue(gameId, out game);
        }

        /// <summary>
        /// Puts the client's user, without a team, in an open game of the kind. Nothing is joined
        /// while the server shuts down, when the game center has no enabled game of the kind, or
        /// when the user plays a game of another kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PKGJFLDDHHOGNDGMPMLCCEPCMFECBNAFJIJM(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, EHGKLGJJCAEIANNMEJAHLDEBNNEHKGPDGALB kind, bool fromGameCenter)
        {
            GKIONLIAMMNOEKCLJHEMIGHENKPELFDJCDBM.HGCHLMJIKFHDHGLCJMEBFCPBJDOIPIOLLIDP data = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().APPMKBNDKFLHHCKMOGGPGNCCIOIDAMGNNCKP().AFLKOBOOHLIMBHNPNGOKDPDJKNBFEJDMLBJC(Games.GameTypeUtility.GameTypeToString(kind));
            if (data == null || !data.IsEnabled() || Quantum.QuantumEnvironment.ShutdownStarted)
            {
                return;
            }

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            if (user == null || (user.NCKINFOKLLLLIEAEENCEPCACMBJGPHFJGPOP(out EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA current) && current.GameType != kind))
            {
                return;
            }

            EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA game = _games.Values.FirstOrDefault(g => g.GameType == kind && g.State == OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK.Open);
            if (game != null)
            {
                game.AddPlayer(client, EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.None);
            }
        }
    }
}
