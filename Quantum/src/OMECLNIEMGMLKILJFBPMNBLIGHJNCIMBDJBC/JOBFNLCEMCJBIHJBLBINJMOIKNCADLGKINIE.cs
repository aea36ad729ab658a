using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC
{
	/// <summary>
	/// A breeding's outcome, as KNODLD…'s HDCGLK… sends it to each side, the values in the order it
	/// passes them: the two users' ids and their seeds' item ids (0 for the partner of a solo
	/// breed, and for a side whose seed failed), the two seed levels and whether each went up.
	/// </summary>
	public class JOBFNLCEMCJBIHJBLBINJMOIKNCADLGKINIE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JOBFNLCEMCJBIHJBLBINJMOIKNCADLGKINIE(DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI partner, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF seed, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF partnerSeed, int seedLevel, int partnerSeedLevel, bool levelUp, bool partnerLevelUp) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.JOBFNLCEMCJBIHJBLBINJMOIKNCADLGKINIE)
		{
			WriteInteger(user.GetId());
			WriteInteger(partner == null ? 0 : partner.GetId());
			WriteInteger(seed == null ? 0 : seed.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
			WriteInteger(partnerSeed == null ? 0 : partnerSeed.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
			WriteInteger(seedLevel);
			WriteInteger(partnerSeedLevel);
			WriteBoolean(levelUp);
			WriteBoolean(partnerLevelUp);
		}
	}
}
