using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
    /// <summary>
    /// The room's model, sent on entering it after the room's data (its constructor written from
    /// its caller, the room entry IJDFBP….EMEFGI…): the model's name, then the room's id.
    /// </summary>
    internal class CLDAAMFPLNCAPDENBCJNHBHHEODHEHKLJEKJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CLDAAMFPLNCAPDENBCJNHBHHEODHEHKLJEKJ(string modelName, int roomId) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2523)
		{
			WriteString(modelName);
			WriteInteger(roomId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		/// <summary>
		/// Always returns true; the method below always returns false.
		/// </summary>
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
