/*
 * Adds to a partial class a check on whether a map tile at a point can be used, plus a set of
 * static one-line forwarders. The check reads the room's game map through GetRoom() and returns
 * its result through a bool and an out height. Each forwarder takes its inputs as object, casts
 * them to a concrete type and makes one call: string formatting, splitting and parsing, concurrent
 * dictionary count and clear, random numbers, enumerator stepping, disposal, or a member of a
 * room, map or entity type. A wrong runtime type makes the cast throw InvalidCastException.
 */
namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
	internal partial class BEOONHOELFAGHCLDFNMFOHLJJGDPBILKBOJA : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
	{
		/// <summary>
		/// Returns true only if the map accepts the point, every other entity on the tile passes
		/// both flag checks, and no item in the list sits on the point. Height starts at the map's
		/// value for the tile and is raised to the tallest such entity's value: map 1.0 with
		/// entities at 0.5 and 2.0 gives 2.0. On a false result, height may hold a partly built
		/// value, so callers should not use it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool CBAEMLOLMJKIOBJOOHMPADIJENAHBADJMGBB(System.Drawing.Point position, System.Collections.Generic.List<FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> items, out double height)
		{
			height = 0.0;
			// Height stays 0.0 when the map rejects the point, and the method returns false at the
			// end.
			if (GetRoom().GetGameMap().BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(position.X, position.Y))
			{
				height = GetRoom().GetGameMap().MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(position.X, position.Y);
				foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF current in GetRoom().GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(position))
				{
					// Entities whose identifier matches the one from
					// NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() are skipped, so they neither block
					// the tile nor raise the height.
					if (current.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO != NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
					{
						// Both flags must be true; one false flag on any other entity rejects the
						// tile at once, before the items are checked.
						if (!current.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().LJLCAPHCFKMGMBLAFKEKGBCKJIDININAKFIJ || !current.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().CLJAFDJEFBFPMGMELPPCDFGHKHGDGKIJKMBC)
						{
							return false;
						}
						if (current.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD() > height)
						{
							height = current.CPOAEKGCHBLGFKDMEABBLLIBLONKANBKLOBD();
						}
					}
				}
				foreach (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI current2 in items)
				{
					// Because && binds tighter than ||, this is two separate tests. An unflagged
					// item blocks the tile when its first coordinate pair equals the point. An
					// item with the second flag blocks it when its other coordinate pair equals
					// the point.
					if (!current2.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK && current2.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK == position.X && current2.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ == position.Y || current2.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL && current2.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB == position.X && current2.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC == position.Y)
					{
						return false;
					}
				}
				// Reached only when no entity and no item blocked the tile.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Takes no input and returns the constant true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
		{
			return true;
		}

		/// <summary>
		/// Takes no input and returns the constant false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
		{
			return false;
		}

		/// <summary>
		/// Format must be a string. string.Format throws FormatException if the format refers to a
		/// placeholder beyond {1}.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object format, object first, object second)
		{
			return string.Format((string)format, first, second);
		}

		/// <summary>
		/// Returns the string[] from Split as object; empty entries between adjacent separators are
		/// kept.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		/// <summary>
		/// int.Parse throws on null, on text that is not an integer, or on a value outside the int
		/// range.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object text)
		{
			return int.Parse((string)text);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		/// <summary>
		/// ConcurrentDictionary.Count is a snapshot taken at the moment of the call. Other threads
		/// may change the count immediately afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int dpi(object target)
		{
			return ((System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)target).Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void dpj(object target)
		{
			((System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)target).Clear();
		}

		/// <summary>
		/// Reads an int from the target through its PopInt member. Each call may advance the
		/// target's read position.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int dpk(object target)
		{
			return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)target).PopInt();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object dpl(object target)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
		}

		/// <summary>
		/// Looks up an entry on the target by the given id and returns it as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, int id)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)target).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(id);
		}

		/// <summary>
		/// A null argument passes the string cast and yields true, the same as an empty string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool dpm(object text)
		{
			return string.IsNullOrEmpty((string)text);
		}

		/// <summary>
		/// Returns the current Unix timestamp as a double.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double dpw()
		{
			return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object dpn(object target)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).GetRoomUserManager();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object dpo(object target)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int dpp(object target)
		{
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)target).JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA();
		}

		/// <summary>
		/// Forwards x, y and rotation to a static map method and returns the Point it computes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Point AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(int x, int y, int rotation)
		{
			return FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(x, y, rotation);
		}

		/// <summary>
		/// Casts the room and the entity to their concrete types and passes them, with the point,
		/// to the target's method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, object room, object user, System.Drawing.Point point)
		{
			((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)target).EIDIEGBLKKBPNFFFPPNKMIEGKCIAOJIDLEDD((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room, (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)user, point);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Point dpq(object target)
		{
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)target).AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
		}

		/// <summary>
		/// Point inequality is true when X or Y differs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(System.Drawing.Point left, System.Drawing.Point right)
		{
			return left != right;
		}

		/// <summary>
		/// Uses the same map predicate as the tile check at its first step.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, int x, int y)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)target).BBLEKHHKFDKICFDDLONDDMHNCGBMHOIKFMFA(x, y);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int dpr(object target)
		{
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)target).KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object dps(object target)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)target).GetGameMap();
		}

		/// <summary>
		/// maxValue is exclusive: Next(1, 4) returns 1, 2 or 3. It returns minValue when the two
		/// are equal, and throws ArgumentOutOfRangeException when minValue is greater.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int dpx(object random, int minValue, int maxValue)
		{
			return ((System.Random)random).Next(minValue, maxValue);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double dpt(object target)
		{
			return ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)target).GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
		}

		/// <summary>
		/// Passes the entity, its target coordinates and a height to the target and returns that
		/// call's bool.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object target, object user, int x, int y, double height)
		{
			return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)target).CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)user, x, y, height);
		}

		/// <summary>
		/// Together with the disposal helper below, this allows an enumerator to be stepped by
		/// hand: call MoveNext until it returns false, then dispose.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool dpu(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void dpv(object disposable)
		{
			((System.IDisposable)disposable).Dispose();
		}
	}
}
