/*
 * Writes one item entry into the message when it is built: the id as text, a number and a flag
 * from the object HEECG…() returns, two text fields, a fixed -1 and the owner id m. The static
 * pair returns fixed true and false.
 */
using System;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG

{
	internal class CMGCMNACLMHJAICPFLFEINGDMGCKMNMACMDA : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        /// <summary>A wall item changed in place: its entry, closed by the owner id the caller hands over.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CMGCMNACLMHJAICPFLFEINGDMGCKMNMACMDA(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, int m) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CMGCMNACLMHJAICPFLFEINGDMGCKMNMACMDA)
        {
            KDILIHGNCMHIPPAAOLDKBKIMDJDJGGLBNFDD(e, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KDILIHGNCMHIPPAAOLDKBKIMDJDJGGLBNFDD(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, int m)
        {
			WriteString(e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO.ToString());
			WriteInteger(e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FCELNGLNBHGOLNJDGLCCKAOCLKDOJIEONMEI);
			// A null text is sent as an empty string, so the field is never skipped.
			WriteString((e.NBFBEOHCAGALDFPNKFANONONBEGKAGOBLMEL != null) ? e.NBFBEOHCAGALDFPNKFANONONBEGKAGOBLMEL : "");
			FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB kind = e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;
			// For the HFLJ… kind only the part before the first space goes out: "12 red" sends
			// "12", and text without a space is sent whole.
			if (kind == FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.HFLJDKGPOIPKGBJPIKCPOMOBHACMIEGAPJHD)
			{
				WriteString(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO.Split(' ')[0]);
			}
			else
			{
				WriteString(e.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO);
			}
			WriteInteger(-1);
			// The count is reduced to a flag: 2 or more sends 1, while 0 or 1 sends 0.
			WriteInteger((e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO > 1) ? 1 : 0);
			WriteInteger(m);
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
