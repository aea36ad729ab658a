/*
 * Maps numeric strings onto groups of three, where each group has a name in an eight-entry color
 * table. Two lock-guarded counters cycle through that table's indices. Text that does not parse
 * counts as 0. The static constructor fills the table, the counters and the lock object before any
 * member can be used.
 */
namespace KIIEIMBKMKIMJMMIIPGPLPNOPEOCJHMNGDND
{
	using System;

	public static partial class GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO
	{
		public static string[] HEGGEONIILGDHKAEMEFHANFFKPDKEDDBIDLF;

		public static int DHHCEJJHFFHKPOGIOMBIFEBLCDAOBDDOOGHN;

		public static int LMOHPFGLLBDGGBFEMHPBHHLHNJDLGFLAJOGO;

		public static object NHILKHOICHLOBLNOIHDFIIOJCJOFGACBBDPO;

		/// <summary>
		/// The counter starts at -1, so the first call returns 0 and later calls return 1, 2 and so
		/// on. After index 7 it returns 0 again. The counter keeps growing, and only the returned
		/// value wraps.
		/// </summary>
		public static int JIAMEDHFDCHFCCMABPPKGENIBMGIIOCIAMIG()
		{
			lock (NHILKHOICHLOBLNOIHDFIIOJCJOFGACBBDPO)
				return ++DHHCEJJHFFHKPOGIOMBIFEBLCDAOBDDOOGHN % HEGGEONIILGDHKAEMEFHANFFKPDKEDDBIDLF.Length;
		}

		/// <summary>
		/// The counter starts at 6, so the first call returns index 7 and the next returns 0.
		/// </summary>
		public static int LFLKBJHILBPCKCEGLIGNDOBADHGDIILKHBCB()
		{
			lock (NHILKHOICHLOBLNOIHDFIIOJCJOFGACBBDPO)
				return ++LMOHPFGLLBDGGBFEMHPBHHLHNJDLGFLAJOGO % HEGGEONIILGDHKAEMEFHANFFKPDKEDDBIDLF.Length;
		}

		private static int ToInt32(string e)
		{
			int m;
			// Null, empty or non-numeric text becomes 0 and is treated like "1".
			if (!int.TryParse(e, out m))
				return 0;
			return m;
		}

		public static int ENJBILAKMMFJNHEJGFHAEBEJBPMEFKCPGEAM(int e)
		{
			// Values 1 to 3 map to 0 and 4 to 6 map to 1. Zero and negative values map to 0. For
			// example, 5 gives 4 / 3 = 1.
			return (int)(Math.Max(0, (e - 1)) / 3);
		}

		public static string DLBCBNKOCDAAPLLIBHPNNAAAAIOGABNIADAI(string e, DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD m)
		{
			// Keeps the group of e and replaces the position inside it. For example, "5" with an m
			// whose value is 2 gives 1 * 3 + 2, which is "5".
			return (ENJBILAKMMFJNHEJGFHAEBEJBPMEFKCPGEAM(ToInt32(e)) * 3 + (int)m).ToString();
		}

		public static string IGLDOFPGCBEHKPGAPPCELNNKHPNGOJLKHMIN(string e)
		{
			int m = ToInt32(e);
			// For example, "5" falls in group 1, which is "blue".
			return HEGGEONIILGDHKAEMEFHANFFKPDKEDDBIDLF[ENJBILAKMMFJNHEJGFHAEBEJBPMEFKCPGEAM(m)];
		}

		public static DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD BDDHKMEADJHGHPOPPOLIJDBFHJDLAIBGNOLK(string e)
		{
			int m = ToInt32(e);
			if (m == 0)
				return DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD.BLUE;
			// For example, 5 gives (4 % 3) + 1 = 2 and 3 gives 3. Only 0 is sent to BLUE.
			return (DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD)(((m - 1) % 3) + 1);
		}

		static GPCEKNLBKFJCJACPKADGPHHBNJPIMIDDOJLO()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			// The array length of 8 sets the range that both counter methods cycle through.
			HEGGEONIILGDHKAEMEFHANFFKPDKEDDBIDLF = new string[] { "purple", "blue", "green", "yellow", "lilac", "orange", "turquoise", "red" };
			DHHCEJJHFFHKPOGIOMBIFEBLCDAOBDDOOGHN = -1;
			LMOHPFGLLBDGGBFEMHPBHHLHNJDLGFLAJOGO = 6;
			NHILKHOICHLOBLNOIHDFIIOJCJOFGACBBDPO = new object();
		}
	}
}
