/*
 * Runs a two-state item where "0" can fire and "1" has fired. Both two-parameter events set the
 * state back to "0", and the first also calls the item's method with true. The rights-checked use
 * and the one-parameter trigger fire only from "0". Each sets "1", refreshes the item with (false,
 * true) and requests an update with 4 and true.
 */
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System.Runtime.CompilerServices;

namespace FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ
{
	public class IPICCLKLHNDHBGGHEBLHPAONGLGBDIHJHAPD : MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DMHCHKAGIPHNGPEKFPIFEEKMNGBPACGDCEOM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			// Setting "0" here re-arms the item, because both firing paths below return unless the
			// state is "0".
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
			item.KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LHHEMCMBEIKEFMFNKLOHBOFBOMEIEIEECNHM(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "0";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int request, bool hasRights)
		{
			if (!hasRights)
			{
				return;
			}
			// Any state other than "0", including "1" from an earlier use, turns a repeat use into
			// a no-op.
			if (!StringEquals(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, "0"))
			{
				return;
			}
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
			UpdateState(item, false, true);
			item.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(4, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JACGLHNLEDECHNNAAMDNHCADIDCHFBKHCIKH(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			// This path skips the rights check but shares the "0" guard, so an item fired by
			// either path ignores the other until its state is reset.
			if (!StringEquals(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, "0"))
			{
				return;
			}
			item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "1";
			item.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(false, true);
			// Passes the same 4 and true through the `RequestUpdate` helper that the use path
			// passes directly.
			RequestUpdate(item, 4, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IPICCLKLHNDHBGGHEBLHPAONGLGBDIHJHAPD()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		/// <summary>
		/// String `==` compares contents and treats two nulls as equal. A null state never equals
		/// "0", and a non-string argument throws at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateState(object item, bool first, bool second)
		{
			((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RequestUpdate(object item, int cycles, bool setUpdate)
		{
			((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)item).ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(cycles, setUpdate);
		}
	}
}
