/*
 * Writes a collection of navigator entries into the message started with code 229. The item count
 * comes first, then each item's name followed by an integer zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quantum.Outgoing.Lists
{
internal class NameListComposer : global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH

{
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public NameListComposer(global::System.Collections.Generic.ICollection<global::CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.NavigatorEntry> items)
		: base((global::DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)229)
	{
		global::JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		// A null collection throws here. An empty one writes only the count 0.
		WriteInteger(items.Count);
		foreach (global::CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO.NavigatorEntry item in items)
		{
			WriteString(item.GetName());
			// Every item is one string plus one integer, so a reader must consume both per item.
			WriteInteger(0);
		}
	}
}
}
