/*
 * Builds a message from a collection of entries in two sections. First it gathers the distinct
 * pairs of AEFI… and CIIO… across all entries, in first-seen order, and writes their count and
 * then each pair as an int and a string. Then it writes the full entry count and each entry
 * through KDILIH…, passing the entry's own AEFI… as the closing integer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG
{
    internal class DOBIGKPPGOMDDGLAHNFABFCHMNPNMNPCELPH : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DOBIGKPPGOMDDGLAHNFABFCHMNPNMNPCELPH(ICollection<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.FDKHDPKKLLBNOOGGNNDOHPFHLLLAGBJAOFIB)
        {
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			// Pairs are held as "id:text" strings and deduplicated with Contains, so two entries
			// with 5 and "bob" yield one pair.
			List<string> list = new List<string>();
			using (IEnumerator<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> enumerator = e.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF habbo = enumerator.Current;
					if (!list.Contains(string.Concat(new object[]
					{
						habbo.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ,
						":",
						habbo.CIIOLCDDFEKDBLBHLHJHAPBGJHAFLDGJCKDB
					})))
					{
						list.Add(string.Concat(new object[]
						{
							habbo.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ,
							":",
							habbo.CIIOLCDDFEKDBLBHLHJHAPBGJHAFLDGJCKDB
						}));
					}
				}
			}
			WriteInteger(list.Count);
			using (List<string>.Enumerator enumerator2 = list.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					string text = enumerator2.Current;
					WriteInteger(int.Parse(text.Split(':')[0]));
					// The text is split back on ':', so a CIIO… value containing a colon is cut at
					// that colon: "5:a:b" sends 5 and "a".
					WriteString(text.Split(':')[1]);
				}
			}
			// This section counts every entry, duplicates included, unlike the pair count above.
			WriteInteger(e.Count);
			using (IEnumerator<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> enumerator = e.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF habbo2 = enumerator.Current;
					KDILIHGNCMHIPPAAOLDKBKIMDJDJGGLBNFDD(habbo2, habbo2.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ);
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KDILIHGNCMHIPPAAOLDKBKIMDJDJGGLBNFDD(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e, int m)
        {
			WriteString(e.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO.ToString());
			WriteInteger(e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FCELNGLNBHGOLNJDGLCCKAOCLKDOJIEONMEI);
			// Any exception while reading or writing this text is caught, and an empty string is
			// written instead.
			try
			{
				WriteString(e.NBFBEOHCAGALDFPNKFANONONBEGKAGOBLMEL);
			}
			catch
			{
				WriteString("");
            }
            // Passes the entry and this message to MADJ…ODIB…, between the text field and the -1.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(e, this);
			WriteInteger(-1);
			WriteInteger((e.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO > 1) ? 1 : 0);
			WriteInteger(m);
		}

        /// <summary>
        /// Both arguments are cast back to their types, so an object of another type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, object m)
        {
            MADJPBBJKIGNIKGOLKOBCGPIHLOEABFDJPJE.ODIBHPNDEFEHADPPAPIHNAONHLBAEPHMMGMH((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)e, (NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)m);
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
