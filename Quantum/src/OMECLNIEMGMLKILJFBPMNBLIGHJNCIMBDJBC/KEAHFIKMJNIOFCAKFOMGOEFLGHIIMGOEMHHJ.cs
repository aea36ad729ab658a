using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System.Runtime.CompilerServices;
using IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK;

namespace OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC
{
	internal class KEAHFIKMJNIOFCAKFOMGOEFLGHIIMGOEMHHJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		/// <summary>
		/// A pet's update as the room is shown it (KNODLD…'s BDCELL… and HDCGLK…): the id its room
		/// user goes by, the pet's id, whether it can breed (the reader below) and its toggled flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public KEAHFIKMJNIOFCAKFOMGOEFLGHIIMGOEMHHJ(int virtualId, GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP pet) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.KEAHFIKMJNIOFCAKFOMGOEFLGHIIMGOEMHHJ)
		{
			WriteInteger(virtualId);
			WriteInteger(pet.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL);
			WriteBoolean(Evaluate(pet));
			WriteBoolean(pet.CKPHHMLAFGNDBGMFGNHJPKKJPCGPIBNIFCMN);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool Evaluate(object e)
		{
			return ((GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP)e).KJFMJPFBPPJFFCAHKBGLICFMAIOJEECCFKLP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}
	}
}
