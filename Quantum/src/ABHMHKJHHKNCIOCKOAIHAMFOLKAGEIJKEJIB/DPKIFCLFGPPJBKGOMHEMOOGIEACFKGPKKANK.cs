/*
 * Handles a client packet without reading its contents. It finds the sender's player entry in
 * their current room. When two of that player's counters are both positive, it passes 0 to the
 * player's setter. The lookup goes from session to user, from the game environment to the room
 * manager, from the room to its user manager, and from the user id to the player. A failed step
 * ends the handler silently.
 */
namespace ABHMHKJHHKNCIOCKOAIHAMFOLKAGEIJKEJIB {
	using System.Runtime.CompilerServices;

	using Game = EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO;
	using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
	using GamePlayer = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
	using PlayerRegistry = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN;
	using GameClient = KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN;
	using ClientPacket = OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM;
	using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
	using GameEnvironment = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ;
	using RuntimeGuard = JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;

	internal partial class DPKIFCLFGPPJBKGOMHEMOOGIEACFKGPKKANK : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(GameClient session, ClientPacket packet) {
			// If the session's user fails this boolean check, nothing later in the handler runs.
			if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN()) {
				return;
			}

			// A false return leaves room unset, so the method returns before it is ever touched.
			if (!((Game)GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out Room room)) {
				return;
			}

			// The key is the user's id from GetPlayerKey; null means the user has no entry in this
			// room's user manager.
			GamePlayer player = (GamePlayer)GetPlayer(room.GetRoomUserManager(), GetPlayerKey(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
			if (player == null) {
				return;
			}

			// Both counters must be above zero, so values such as 3 and 0 leave the player
			// unchanged. The sibling handler passes 0 to the same setter under its own check.
			if (player.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI > 0 && player.INOPKGBIEMFKKAMIJNLGPGMGOLMBPNLEPJFN > 0) {
				player.CKCNIPAJLFHKOOIILMPJINBPMNCJDICDMLFG(0);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DPKIFCLFGPPJBKGOMHEMOOGIEACFKGPKKANK() {
			// The runtime guard runs before the empty hook on every construction.
			InitializeRuntime();
			fyf((object)this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGame() { return GameEnvironment.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPlayerKey(object habbo) { return ((Habbo)habbo).GetId(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPlayer(object registry, int key) { return ((PlayerRegistry)registry).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(key); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime() { RuntimeGuard.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO(); }

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void fyf(object instance)
		{
		}
	}
}
