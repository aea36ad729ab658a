/*
 * Holds predicates for a nested class: one tests an entry against the instance's stored fields,
 * and two static ones return fixed results.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using log4net;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
	public partial class AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC
	{
		private sealed partial class GFLPFPIEBHJLPLDBPGCNABGBINJOCLAPHFDK
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal bool JOOKLFKFHLBCLPNAPENMPCEPFJMLMAGMAPBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
			{
				// All three tests must pass, and && stops at the first failure, so later accessors
				// are not called. The last test is strict, so an entry whose value equals the
				// stored field is rejected.
				return e.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() == this.LGOPKOBDIGNBPHLJPDMMIGBFMANKKIGGKDEB && e.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() == this.DFOBPFCMBPIKNAFHPHPGLGJKHOHGIPGPJCHC && e.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() > this.MIOGEJMDGGHPIOODOBLELOHJEPBJMLAJOEOH;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
			{
				return false;
			}
		}
	}
}
