/*
 * Handles a client packet that carries one integer choice, clamped to the range 0 through 5, and
 * applies it to the sender's player entry in their current room. The room and player are found by
 * the same lookup chain as the sibling handler, each step going through a small static helper. Any
 * failed step returns without effect. Once the player is found, these run in order: a reset call,
 * two conditional clears, the field write, a broadcast to the room and a tracker event. A second
 * tracker event follows when the room's player list holds more than ten entries.
 */
namespace ABHMHKJHHKNCIOCKOAIHAMFOLKAGEIJKEJIB {
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	using Game = EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO;
	using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
	using GamePlayer = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
	using PlayerRegistry = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN;
	using GameClient = KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN;
	using ClientPacket = OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM;
	using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
	using HabboProfile = JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG;
	using Tracker = EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO;
	using TrackerEvent = EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB;
	using GameEnvironment = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ;
	using RuntimeGuard = JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;
	using PlayerValueComposer = PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.IFFKJIJDFGGKEAJPPKCJGNBIFDNDCCCANOEI;

	internal partial class GJHDELOOFLKKKCAFINKCAFLAGKHIBFPEFJFN : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(GameClient session, ClientPacket packet) {
			if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN()) {
				return;
			}

			// The room id is the user's current room id, fetched through GetHabbo and
			// GetCurrentRoomId. A false lookup return ends the handler before room is used.
			if (!((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)GetRoomManager(GetGame())).FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(GetCurrentRoomId(GetHabbo(session)), out Room room)) {
				return;
			}

			GamePlayer player = (GamePlayer)GetPlayer(room.GetRoomUserManager(), GetPlayerKey(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
			if (player == null) {
				return;
			}

			// This call runs before the packet is read, so it happens even when the choice later
			// falls back to 0.
			player.DHAEOLINKGGMIKCHKKCLFNJEFOMLINBHPEAG();

			// The integer is consumed from the packet here and only once.
			int value = packet.PopInt();
			// Out-of-range input is replaced rather than rejected: 7 and -1 both end as 0, while 3
			// stays 3.
			if (value < 0 || value > 5) {
				value = 0;
			}

			// Only a positive choice can clear the setter to 0, and only while the counter the
			// sibling handler also checks is above zero. A choice of 0 skips this step.
			if (value > 0 && player.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI > 0) {
				SetPlayerValue(player, 0);
			}

			// This check does not depend on the choice: whenever this player field is 0, the
			// user's profile value is set to 0.
			if (player.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == 0) {
				SetProfileValue(GetHabboProfile(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), 0);
			}

			// The value is stored after the clears, so the composer built next carries the clamped
			// value.
			player.ELAILNGMMNIDKCKFEALKPGMCLNDGJAIENHLO = value;
			room.SendMessage(new PlayerValueComposer(player, value), false);

			((Tracker)GetTracker(GetGame())).LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, TrackerEvent.GameAction, 0, "#^ ");

			// The count comes from a list on the room's user manager and is taken after the action
			// event. A room with 11 or more entries therefore logs both events for one packet,
			// while exactly 10 logs only the action event.
			if (CountPlayers(((PlayerRegistry)GetRoomGame(room)).ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL()) > 10) {
				((Tracker)GetTracker(GetGame())).LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, TrackerEvent.GameFull, 0, "#^ ");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GJHDELOOFLKKKCAFINKCAFLAGKHIBFPEFJFN() {
			// The guard runs before the empty hook on every construction.
			InitializeRuntime();
			fyb((object)this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGame() { return GameEnvironment.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomManager(object game) { return ((Game)game).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object session) { return ((GameClient)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCurrentRoomId(object habbo) { return ((Habbo)habbo).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPlayerKey(object habbo) { return ((Habbo)habbo).GetId(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPlayer(object registry, int key) { return ((PlayerRegistry)registry).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(key); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPlayerValue(object player, int value) { ((GamePlayer)player).CKCNIPAJLFHKOOIILMPJINBPMNCJDICDMLFG(value); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHabboProfile(object habbo) { return ((Habbo)habbo).NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProfileValue(object profile, int value) { ((HabboProfile)profile).NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(value); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTracker(object game) { return ((Game)game).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG(); }
		/// <summary>
		/// Returns the room's user manager, the same object the player lookup in this handler uses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomGame(object room) { return ((Room)room).GetRoomUserManager(); }
		/// <summary>
		/// The argument must be a List&lt;GamePlayer&gt;; the direct cast throws
		/// InvalidCastException for any other type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountPlayers(object players) { return ((List<GamePlayer>)players).Count; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime() { RuntimeGuard.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO(); }

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void fyb(object instance)
		{
		}
	}
}
