/*
 * Immutable triple of a key, a value and an extra string, all set once by the constructor and
 * readonly afterwards.
 */
using System.Runtime.CompilerServices;

namespace Quantum.Catalog;

public class TextEntry
{
	public readonly string Key;

	public readonly string Value;

	public readonly string Extra;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public TextEntry(string key, string value, string extra)
	{
		JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		Key = key;
		Value = value;
		Extra = extra;
	}
}
