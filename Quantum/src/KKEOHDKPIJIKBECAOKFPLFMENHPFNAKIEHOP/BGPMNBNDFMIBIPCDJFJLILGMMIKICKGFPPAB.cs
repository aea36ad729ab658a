/*
 * Looks up the first configured entry whose kind field equals 3 and, if its code is non-empty,
 * reads a badge code from its value slot 2. A session whose user lacks that badge is granted it,
 * and one that already holds it gets a reply message built with 1 instead. The small static
 * helpers take and return object and cast inside, so a value of the wrong runtime type raises
 * InvalidCastException in the helper rather than at the caller.
 */
namespace KKEOHDKPIJIKBECAOKFPLFMENHPFNAKIEHOP
{
	using System.Collections.Generic;
	using System.Linq;
	using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
	using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
	using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
	using KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE;
	using KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME;
	using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
	using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
	using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
	
	internal partial class BGPMNBNDFMIBIPCDJFJLILGMMIKICKGFPPAB : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
		{
			// FirstOrDefault yields null when no entry matches, and only the first match is used
			// even if several entries carry kind 3.
			DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD entry = Enumerable.FirstOrDefault(Enumerable.Where((IEnumerable<DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD>)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF().HLIDPHBDNHCEJDMBEPKCFOLBBPLKMAOCJIPH(), item => item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO == (GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM)3));
			if (entry == null)
			{
				return;
			}

			// An entry with a null or empty code ends the handler silently: no badge is granted
			// and no reply is sent.
			if (IsNullOrEmpty(GetCode(entry)))
			{
				return;
			}

			// Slot 2 must hold a string; any other stored type makes this cast throw.
			string badge = (string)GetValue(entry, 2);

			// The grant path returns right after GiveBadge, so one call gives the user either the
			// badge or the reply message, never both.
			if (!HasBadge(GetBadges(GetHabbo(session)), badge))
			{
				((Quantum.Users.Badges.BadgeComponent)GetBadges(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO())).GiveBadge(badge, true, session, true);
				return;
			}

			session.SendMessage(new EJIOLBBBEMFAEBFMBGBAFEOCMPILENBJAEBP(1));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BGPMNBNDFMIBIPCDJFJLILGMMIKICKGFPPAB()
		{
			// Initialize runs before the hook, so the static setup call has already happened by
			// the time hkz receives the instance.
			Initialize();
			hkz(this);
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void hkz(BGPMNBNDFMIBIPCDJFJLILGMMIKICKGFPPAB instance)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCode(object entry)
		{
			return ((DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD)entry).CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object text)
		{
			// A non-string argument throws InvalidCastException here, while a null argument simply
			// returns true.
			return string.IsNullOrEmpty((string)text);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetValue(object entry, int index)
		{
			return ((DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD)entry).BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(index);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHabbo(object session)
		{
			// Chained with GetBadges, this gives the badge component of the session's user; the
			// grant line reaches the same object by calling FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO
			// on the session directly.
			return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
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
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
