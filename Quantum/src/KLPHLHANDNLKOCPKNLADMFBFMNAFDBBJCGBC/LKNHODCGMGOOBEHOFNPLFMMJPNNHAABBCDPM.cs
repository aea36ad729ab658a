/*
 * Handles a request that carries one int: it finds the sender's current room, applies permission
 * gates, and looks up the room user with that id. A flagged target goes to RemoveBot. Any other
 * target is passed to the user manager's KGGOPOCEALDGJJILKNFHHJPGMBEHEIHEKOFE, and the sender is
 * credited "ACH_SelfModKickSeen". The static helpers cast their object arguments and forward one
 * call each, so a wrong runtime type throws InvalidCastException.
 */
using System.Runtime.CompilerServices;

#nullable disable

namespace KLPHLHANDNLKOCPKNLADMFBFMNAFDBBJCGBC
{
	internal class LKNHODCGMGOOBEHOFNPLFMMJPNNHAABBCDPM : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
		{
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)GetCurrentRoom(GetHabbo(e));
			if (room == null)
			{
				return;
			}

			// Senders with "ambassador" skip both room checks below.
			if (!((Quantum.HabboHotel.Users.Permissions.PermissionComponent)GetPermissions(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())).HasRight("ambassador"))
			{
				// The sender passes if HasRights holds or IHNLBFPLONEMECNIGHCJHJHAFEFECCABKHKC is
				// 2. For example, with the value 2 and no rights the sender gets through, and the
				// next check can't fire because it needs 0.
				if (!HasRights(room, e) && room.IHNLBFPLONEMECNIGHCJHJHAFEFECCABKHKC != 2)
				{
					return;
				}

				// A sender who passes still stops here when three things hold:
				// NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(e, false, true) is true, the room value is
				// 0, and FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG differs from the sender's id.
				if (room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(e, false, true) && room.IHNLBFPLONEMECNIGHCJHJHAFEFECCABKHKC == 0 && room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != GetHabboId(GetHabbo(e)))
				{
					return;
				}
			}

			// The int is read only after the gates, so a rejected request leaves it unread.
			int userId = PopInt(m);
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI target = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUser(room.GetRoomUserManager(), userId);
			if (target == null)
			{
				return;
			}

			// A flagged target is handled by RemoveBot alone and returns, so no achievement is
			// credited.
			if (target.IKCMLDDJHEHGIOIHKOHIILKJIKLLIPKEDCEM)
			{
				RemoveBot(room.GetRoomUserManager(), target.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, true);
				return;
			}

			// The target is protected if the room check passes for its client with (true, false),
			// or if it holds "ambassador" or "mod_tool".
			if (room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetClient(target), true, false)
				|| ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(GetClient(target))).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("ambassador")
				|| HasRight(((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetClient(target)).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK(), "mod_tool"))
			{
				// Only "fuse_dev" lets a sender act on a protected target.
				if (!HasRight(GetPermissions(GetHabbo(e)), "fuse_dev"))
				{
					return;
				}
			}

			// Runs only after every gate has passed. The sender is then credited 1 progress, with
			// false as the last argument.
			room.GetRoomUserManager().KGGOPOCEALDGJJILKNFHHJPGMBEHEIHEKOFE(target.GetClient(), true);
			((ACFGPEDPIGDJAGNIJHIEBJNLBIBIAFKPPGJA.NPFPGEFJPELKKGGBFGNGICLDDIFJJBOOAMGD)GetAchievementManager(GetGame())).FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(e, "ACH_SelfModKickSeen", 1, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LKNHODCGMGOOBEHOFNPLFMMJPNNHAABBCDPM()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object e)
		{
			return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentRoom(object e)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPermissions(object e)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasRights(object e, object m)
		{
			// Calls the one-argument overload, unlike the three-argument calls in the handler.
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetHabboId(object e)
		{
			return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).GetId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int PopInt(object e)
		{
			return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomUser(object e, int m)
		{
			// May return null for an unknown id, which the handler checks before use.
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveBot(object e, int m, bool o)
		{
			((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)e).KECNDGLLMBMEIBCKFABICJLEKHCEMDCFFHOE(m, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetClient(object e)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)e).GetClient();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasRight(object e, object m)
		{
			// Casts the right name from object to string, so callers must pass a string.
			return ((Quantum.HabboHotel.Users.Permissions.PermissionComponent)e).HasRight((string)m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGame()
		{
			return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAchievementManager(object e)
		{
			return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)e).MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI();
		}
	}
}
