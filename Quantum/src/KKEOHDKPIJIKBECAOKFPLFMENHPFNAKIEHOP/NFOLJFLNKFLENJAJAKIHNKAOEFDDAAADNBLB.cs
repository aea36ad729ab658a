/*
 * Replies with a status message built from the first configured entry whose kind field equals 3.
 * It takes an integer from slot 0, a level from slot 1 and a badge code from slot 2, and forces
 * the level to 3 when the session's user already holds that badge. The message carries the level,
 * the slot 0 value and a connection count read from the game. A missing entry or an empty code
 * produces no reply.
 */
namespace KKEOHDKPIJIKBECAOKFPLFMENHPFNAKIEHOP
{
	using System.Collections.Generic;
	using System.Linq;
	using DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA;
	using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
	using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
	using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
	using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
	using KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE;
	using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
	using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
	using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
	
	internal class NFOLJFLNKFLENJAJAKIHNKAOEFDDAAADNBLB : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
		{
			// As in the badge-granting handler, FirstOrDefault gives null when nothing matches and
			// ignores any later matches.
			DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD entry = Enumerable.FirstOrDefault(Enumerable.Where((IEnumerable<DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD>)((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF().HLIDPHBDNHCEJDMBEPKCFOLBBPLKMAOCJIPH(), item => item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO == (GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM)3));
			if (entry == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(entry.CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC()))
			{
				return;
			}

			int value = GetIntValue(entry, 0);
			// Slot 1 is read directly while slot 0 goes through GetIntValue, but both call the
			// same accessor, so the two reads behave alike.
			int level = entry.NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(1);
			string badge = (string)GetValue(entry, 2);

			if (HasBadge(GetBadges(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), badge))
			{
				// For example, slot 0 = 50 and slot 1 = 1 with the badge held sends level 3 and
				// value 50; without the badge it sends level 1 and value 50.
				level = 3;
			}

			// GetGame is called again here instead of reusing the earlier result, so the
			// connection count is read at send time.
			session.SendMessage(new LIKAJKNOHJKLDIDOKHAGOMGCJNDCDDIDPOFE(((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().GetConnectionCount(), level, value));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NFOLJFLNKFLENJAJAKIHNKAOEFDDAAADNBLB()
		{
			// Unlike the other two handlers, this constructor has no per-instance hook and only
			// runs the static setup call.
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGame()
		{
			return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetIntValue(object entry, int index)
		{
			return ((DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD)entry).NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(index);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetValue(object entry, int index)
		{
			return ((DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD)entry).BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(index);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBadges(object habbo)
		{
			return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool HasBadge(object badges, object code)
		{
			return ((Quantum.Users.Badges.BadgeComponent)badges).HasBadge((string)code);
		}
	}
}
