/*
 * Writes a count, then each item in list order as its id, its name string and an empty string.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace Quantum.Communication.Packets.Outgoing
{
	internal class NamedItemListComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NamedItemListComposer(List<DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI> items) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.DHCNBAMPCHAMGECEKLJLOBHCGGIPFAFLEFBOE)
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			this.WriteInteger(items.Count);
			using (List<DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI>.Enumerator enumerator = items.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI current = enumerator.Current;
					this.WriteInteger(current.GetId());
					this.WriteString(current.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
					// The third field is a constant empty string, so each entry takes three fields
					// on the wire whatever the item holds.
					this.WriteString("");
				}
			}
		}
	}
}
