using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD
{
	/// <summary>
	/// One item added to the user's inventory (the furni list add; the mystery box, the seeds and the
	/// photo purchase send it): the item's record as the inventory's furni list writes one.
	/// </summary>
	public class LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.LOEKJONNECJKFMGGFDPEFKLAPMMJMHIBDAKI)
		{
			WriteRecord(this, e);
		}

		/// <summary>
		/// The item's record, as the furni list add and the inventory's furni list pages (PFGGNB…) write it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteRecord(NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH packet, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
		{
			packet.WriteInteger(e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
			packet.WriteString(e.PPPBDNGDDHLAFFIJEBADFENANKEPNMKOLBLI() ? "S" : "I");
			packet.WriteInteger(e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
			packet.WriteInteger(e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FCELNGLNBHGOLNJDGLCCKAOCLKDOJIEONMEI);
			// A limited item: 1 and 256, the extra data, its number and the stack size; any other
			// item's extra data as the floor record writes it.
			if (e.NABJACEHLKOEAMLCCADKHEJFCHKPGHIIFKIF > 0)
			{
				packet.WriteInteger(1);
				packet.WriteInteger(256);
				packet.WriteString(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
				packet.WriteInteger(e.NABJACEHLKOEAMLCCADKHEJFCHKPGHIIFKIF);
				packet.WriteInteger(e.FMPGCGBHGCOGNDBEIHPAIOKAJADMHBNKMJEH);
			}
			else
			{
				MADJPBBJKIGNIKGOLKOBCGPIHLOEABFDJPJE.PFKHKHOOAAFPFGFMHNLEIMIDCIINLEFAPMJL(e, packet);
			}
			// Recycle, trade, stack and rare: the furniture rows hold none of these, so each is
			// written as the record's fixed flag is.
			packet.WriteBoolean(false);
			packet.WriteBoolean(false);
			packet.WriteBoolean(false);
			packet.WriteBoolean(false);
			packet.WriteInteger(-1);
			packet.WriteBoolean(false);
			packet.WriteInteger(-1);
			// Only a floor item carries the closing string and number.
			if (e.PPPBDNGDDHLAFFIJEBADFENANKEPNMKOLBLI())
			{
				packet.WriteString(string.Empty);
				packet.WriteInteger(0);
			}
		}
	}
}
