/*
 * Writes an id, a text and a collection of entries into the message the base constructor starts
 * with code 124. The entry count goes first so a reader knows how many entries follow, then each
 * entry, then a closing false flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quantum.Outgoing.Lists
{
internal class EntryListComposer : global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH

{
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public EntryListComposer(int id, string text, global::System.Collections.Generic.ICollection<global::FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> entries)
		: base((global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)124)
	{
		global::JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		WriteInteger(id);
		WriteString(text);
		// The count is read before the loop. An empty collection writes 0 and no entries, and a
		// null collection throws here before anything else is written.
		WriteInteger(entries.Count);
		foreach (global::FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI entry in entries)
		{
			// A static helper writes each entry, given this composer, the entry and a value the
			// entry computes itself.
			global::FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.NALMIFLHBANBMOCNBGDKAMFPFKNFBFJHPNBJ.IFMCAFLHOKEAGMENPJMOMNHJJJDIPPKDKLBN(this, entry, entry.KFEBNPPHJEFMJIHLMLHDJJOCFKAMCDDKLCAB());
		}
		// The false flag is written after every list, even an empty one.
		WriteBoolean(false);
	}
}
}
