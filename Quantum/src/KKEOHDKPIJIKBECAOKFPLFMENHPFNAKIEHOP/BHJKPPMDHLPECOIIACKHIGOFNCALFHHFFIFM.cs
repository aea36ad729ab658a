/*
 * Handles an incoming message by fetching a manager from the shared game object and calling its
 * HHEGCONBGOFDLNKIKMGGDBPIMAPPDIAPDKJK method for the session with the flag true; the message
 * argument is never read.
 */
namespace KKEOHDKPIJIKBECAOKFPLFMENHPFNAKIEHOP
{
	using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
	using EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC;
	using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
	using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
	using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
	using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
	using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
	
	internal partial class BHJKPPMDHLPECOIIACKHIGOFNCALFHHFFIFM : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
		{
			((AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)GetManager(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).HHEGCONBGOFDLNKIKMGGDBPIMAPPDIAPDKJK(session, true);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BHJKPPMDHLPECOIIACKHIGOFNCALFHHFFIFM()
		{
			// Static setup runs before the empty hla hook, the same order used in
			// BGPMNBNDFMIBIPCDJFJLILGMMIKICKGFPPAB.
			Initialize();
			hla(this);
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void hla(BHJKPPMDHLPECOIIACKHIGOFNCALFHHFFIFM instance)
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetManager(object game)
		{
			// A game object of any other type throws InvalidCastException here, and the caller
			// then casts the result again to AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO, which can throw
			// as well.
			return ((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
