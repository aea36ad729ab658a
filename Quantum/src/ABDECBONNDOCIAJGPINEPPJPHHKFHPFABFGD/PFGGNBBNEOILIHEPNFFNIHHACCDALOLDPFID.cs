using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD
{
	/// <summary>
	/// One page of the user's inventory furniture (EAEPAO…'s PJNBDL… sends one per 400 items), as the
	/// other version's furni list writes it: the page count, the page's index and its item count,
	/// then the items newest first, each as the furni list add's record.
	/// </summary>
	public class PFGGNBBNEOILIHEPNFFNIHHACCDALOLDPFID : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PFGGNBBNEOILIHEPNFFNIHHACCDALOLDPFID(IEnumerable<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items, int count, int page, int pages) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.PFGGNBBNEOILIHEPNFFNIHHACCDALOLDPFID)
		{
			WriteInteger(pages);
			WriteInteger(page);
			WriteInteger(count);
			foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in items.OrderByDescending(i => i.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
				LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI.WriteRecord(this, item);
		}
	}
}
