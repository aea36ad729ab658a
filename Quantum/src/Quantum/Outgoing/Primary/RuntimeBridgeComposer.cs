/*
 * Groups static helpers on a composer subclass. Initialize forwards to a static method,
 * GetRuntimeObject returns another type's static result typed as object, and Resolve casts its
 * argument to one specific type and returns a method result from it. Two more helpers return true
 * and false.
 */
namespace Quantum.Outgoing.Primary
{
internal class RuntimeBridgeComposer : global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH

{
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void Initialize()
	{
		global::JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetRuntimeObject()
	{
		// The value is passed straight through. The return type object means callers must cast it
		// themselves.
		return global::HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object Resolve(object value)
	{
		// This is a direct cast, not an as-cast. A null argument throws NullReferenceException,
		// and an argument of any other type throws InvalidCastException instead of returning null.
		return ((global::KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)value).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool AlwaysTrue()
	{
		return true;
	}

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool AlwaysFalse()
	{
		return false;
	}
}
}
