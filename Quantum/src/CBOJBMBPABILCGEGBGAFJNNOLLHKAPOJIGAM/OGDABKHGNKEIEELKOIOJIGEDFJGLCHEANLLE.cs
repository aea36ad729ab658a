/*
 * Handles a client request to save a wired box's settings on a room item. It reads the item id
 * from the packet and checks that the sender is in a room and either passes the room check or owns
 * the item by id. It then applies permission rules and passes the rest of the packet to the box's
 * save routine. Reward and badge effects need "room_item_wired_rewards". Without that right, other
 * box types are refused when a reward or reward-points wired shares the item's stack. Branding
 * effects need "room_item_save_branding_items".
 */
using System.Linq;
using System.Runtime.CompilerServices;
namespace CBOJBMBPABILCGEGBGAFJNNOLLHKAPOJIGAM
{
    internal class OGDABKHGNKEIEELKOIOJIGEDFJGLCHEANLLE : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
			// A session with no user is ignored silently, before any packet data is read.
			if (GetHabbo(session) == null)
				return;

			// GetHabbo is called again at each use, so the user is re-read from the session rather
			// than kept in a local.
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
			// The item id is the first integer in the packet, and reading it here moves the packet
			// past it. The box's save routine at the end then reads its settings from the data
			// that follows.
			int itemId = PopInt(packet);
			if (room == null)
				return;

			FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId);
			if (item == null)
				return;

			// The request goes ahead if the room check (called with session, false, true) succeeds
			// or if the item's AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ equals the user's id.
			// Otherwise it is dropped without a message.
			if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, false, true) && item.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ != ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).GetId())
				return;

			NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA box;
			// Only items that have a box in the room's wired component can be saved; any other
			// item id ends the request here.
			if (!room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FLCEHNGOCNJAHBGPONJACKJMDKMGCBHFGIAI(itemId, out box))
				return;

			// A branding box saved without the branding right gets a notice with code 1, and
			// nothing is saved or sent afterwards.
			if (box.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectSetFurniBranding && !HasRight(GetPermissions(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), "room_item_save_branding_items"))
			{
				session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No tienes permisos para hacer eso", 1);
				return;
			}

			if (GetBoxType(box) == NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveReward
				|| box.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveRewardPoints
				|| box.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveUserBadge)
			{
				// Without the rewards right, the attempt is logged with the room id before the
				// user is told, so the refusal leaves a record.
				if (!((Quantum.HabboHotel.Users.Permissions.PermissionComponent)GetPermissions(GetHabbo(session))).HasRight("room_item_wired_rewards"))
				{
					((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ().HNIFMFNLMCNOPGFDIMPKPHLDLJNNIKALGEKK(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), string.Concat((object)" intento de guardar Wired Staff (Permisos insuficientes) ROOM_ID: ", (object)room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
					session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No tienes permisos para hacer eso", 1);
					return;
				}
			}
			else if (!((Quantum.HabboHotel.Users.Permissions.PermissionComponent)GetPermissions(GetHabbo(session))).HasRight("room_item_wired_rewards"))
			{
				// A box that is not a reward or badge effect is only blocked by its neighbours.
				// Each item the room returns for the saved item's two values is checked, and a
				// reward-type wired among them stops the save.
				foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF stackItem in room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().KHANGLPCLHNEHIMDJGLONNMMGJFFCNCMILMA(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
				{
					// Items that are not wired cannot block the save.
					if (!IsWired(stackItem))
						continue;

					NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA stackBox;
					// Wired items with no box in the component are skipped rather than treated as
					// blocking.
					if (!((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetWiredComponent(room)).FLCEHNGOCNJAHBGPONJACKJMDKMGCBHFGIAI(stackItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out stackBox))
						continue;

					// Only reward and reward-points effects in the stack block the save; a badge
					// effect there does not.
					if (stackBox.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() == NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveReward
						|| GetBoxType(stackBox) == NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveRewardPoints)
					{
						Log(GetLogger(GetGame()), GetHabbo(session), Concat(" intento de afectar Wired cerca de Wired Reward (Permisos insuficientes) ROOM_ID: ", room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO));
						session.SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM("Lo siento, no puedes alterar esta pila de Wireds."));
						return;
					}
				}
			}

			// Any exception from the save is swallowed, and the user gets a generic failure
			// message instead of losing the connection.
			try
			{
				HandleSave(box, packet);
			}
			catch
			{
				SendPacket(session, new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM("Hubo un problema al intentar guardar el Wired, Revisa que todo este correcto y inténtalo de nuevo."));
			}
			finally
			{
				// These run whether or not the save threw. So the client always gets the
				// completion packet, and the box is passed to DGCHAKDOPCGEIGNPFOBDPOEONAIAJPLBLAPN
				// even after a partial save.
				SendPacket(session, new GBEEMNNANFIFKNLCIAKDDEEMGJFNBFDIMCPG.DMKAAOBHPLKDDFEOGJACKINPANCADDIDNDBD());
				((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetWiredComponent(room)).DGCHAKDOPCGEIGNPFOBDPOEONAIAJPLBLAPN(box);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OGDABKHGNKEIEELKOIOJIGEDFJGLCHEANLLE() : base() { Initialize();


		}

		/// <summary>
		/// The helpers below take and return object and cast to the concrete types inside. A wrong
		/// argument type fails with InvalidCastException at the call, not at compile time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object session) { return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int PopInt(object packet) { return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP GetBoxType(object box) { return ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)box).EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPermissions(object habbo) { return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK(); }

		/// <summary>
		/// The right name is cast to string, so passing a non-string right throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasRight(object permissions, object right) { return ((Quantum.HabboHotel.Users.Permissions.PermissionComponent)permissions).HasRight((string)right); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGame() { return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWired(object item) { return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWiredComponent(object room) { return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLogger(object game) { return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ(); }

		/// <summary>
		/// Uses the object overload of string.Concat, so a null part adds nothing and the room id
		/// is turned into text with ToString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat(object first, object second) { return string.Concat(first, second); }

		/// <summary>
		/// The message is cast to string; the result of Concat above always satisfies this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Log(object logger, object habbo, object message) { ((IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN)logger).HNIFMFNLMCNOPGFDIMPKPHLDLJNNIKALGEKK((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo, (string)message); }

		/// <summary>
		/// The packet is passed on with the item id already consumed, so the box reads only its own
		/// settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HandleSave(object box, object packet) { ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)box).FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet); }

		/// <summary>
		/// The composer must be of the message type SendMessage expects, or the cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendPacket(object session, object composer) { ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize() { JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO(); }


	}
}
