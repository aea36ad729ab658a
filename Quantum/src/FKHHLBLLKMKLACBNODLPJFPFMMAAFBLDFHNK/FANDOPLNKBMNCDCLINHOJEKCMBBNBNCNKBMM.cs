/*
 * Keeps the room's items in two id-keyed dictionaries and handles looking them up, counting them
 * by kind, picking one at random, putting them down and taking them away. The first dictionary
 * (LHENBBDM…) is searched by most lookups and counts, the second (NINABPNO…) only by LACLABJJ… and
 * PBDMEBDM…. Every removal ends in MBOBLGLA…, which clears the id from the side registries and
 * then, depending on the item's kind, takes it out of one of the two dictionaries and sends a
 * message to the room. PANIPHDO… and DCOEMNGE… put items down through the placement method
 * CHIECBMJ….
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
	public partial class FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM
	{
		/// <summary>
		/// Gives each listed item a random free floor tile and places it there. A tile is dropped
		/// from the list once used, so no two items get the same tile; once the list is empty, the
		/// remaining items are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OIGDBLPFONMFKNDKGJIAONNHFMJKFDJGBBPM(List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> units)
		{
			List<Point> list = this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().GEMMKFEGHDMOIDNBOHCOBOCBJFOOJNMANOOB();
			foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF unit in units)
			{
				if (list.Count > 0)
				{
					Point point = list[Quantum.QuantumEnvironment.GetRandomNumber(1, list.Count - 1)];
					this.CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(null, unit, point.X, point.Y, 0, true, false, true, false, false, 0);
					// The tile is removed even if placement failed, because the placement result
					// is never checked, so each tile is tried only once.
					list.Remove(point);
				}
			}
		}

		/// <summary>
		/// Picks a random item from the first dictionary, copying its values into a list first so
		/// that one can be chosen by index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF BKAGFPEIHEKGGPKKBNCCCNIKJIGIKCGPGAMJ()
		{
			List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> list = new List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
			list.AddRange(this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values);
			return list[Quantum.QuantumEnvironment.GetRandomNumber(0, list.Count - 1)];
		}

		/// <summary>
		/// Removes every item in the first dictionary except the one with exceptId, calling
		/// EMKPEAKO… with notify false; with the default 0, all items with a nonzero id go.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KJMEBLDIMPGKCPOOJCBFJFLBEDBFCDGCHNIL(int exceptId = 0)
		{
			foreach (int num in this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Keys)
			{
				if (num != exceptId)
				{
					this.EMKPEAKODOBGCCOLFJMHLDLBABNDLCMPLHIK(null, num, false);
				}
			}
		}

		/// <summary>
		/// Scans the first dictionary's values for an item whose own id property matches, instead
		/// of looking up the key; the second dictionary is not searched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FNNIFPJKPBMFHJAPKAHAFOLMHBNLPENMOOOG(int id)
		{
			foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF unit in this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values)
			{
				if (unit.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO == id)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks the first dictionary, then the second. If either dictionary is null it returns
		/// null, even when the other one holds the id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(int id)
		{
			LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF result;
			if (this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE == null || this.NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH == null)
			{
				return null;
			}
			if (this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryGetValue(id, out result))
			{
				return result;
			}
			if (this.NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.TryGetValue(id, out result))
			{
				return result;
			}
			return null;
		}

		/// <summary>
		/// Looks only in the first dictionary; null when it is missing or has no such key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ILGPIICGENCMKLJBMFMFJJGPNONHADGCNEIA(int id)
		{
			LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF result;
			if (this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE == null || !this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryGetValue(id, out result))
			{
				return null;
			}
			return result;
		}

		/// <summary>
		/// Takes up every item whose temporary flag (set in PANIPHDO…) is on. The values are copied
		/// with ToList first because MBOBLGLA… removes entries from the same dictionary during the
		/// loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LHMGIMJMIFCOPJNJGLIMEAJKJHAJGHNLCBGK()
		{
			foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF unit in this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values.ToList<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>())
			{
				if (unit != null)
				{
					if (unit.LBOJJCNPFOADABAHLGGKFNKLEONLDPGBDNLL)
					{
						this.MBOBLGLAMNLPEEDFDIFNMMBIJNPCPIOMNOAC(unit);
					}
				}
			}
		}

		/// <summary>
		/// Finds an item of the kind IDEHHBAB… and calls ELJFHLGN…(1, true) on it; nothing happens
		/// when there is none. With several such items, which one is picked depends on the
		/// dictionary's enumeration order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HFKEJEBDMJKOMDCPJBONLCMKOHCMLMIEIHMH()
		{
			LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF unit = this.PCPFICBPCGDACKGMDAGLIGKHDKMCNDLHOBME(FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.IDEHHBABNEOECKNFLHCHFPFCDHKEPKMEBIKO);
			if (unit != null)
			{
				unit.ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(1, true);
			}
		}

		/// <summary>
		/// Returns the first item in the first dictionary whose HEECGENF… result has the given
		/// kind, skipping items where that result is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF PCPFICBPCGDACKGMDAGLIGKHDKMCNDLHOBME(FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB type)
		{
			foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF result in this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values)
			{
				if (result.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() != null && result.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == type)
				{
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Counts the first dictionary's items of the given kind. Unlike PCPFICBP…, it does not
		/// check HEECGENF… for null before reading its kind.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int AJNAALJIHNGOEEDJKEPFDGMCMFHHOPKHFGJD(FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB type)
		{
			return (from unit in this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values
			where unit.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == type
			select unit).Count<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
		}

		/// <summary>
		/// Same count as above, but over the second dictionary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int PBDMEBDMFPGIBLIEOIIEIEEMAEAJMGIKGBON(FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB type)
		{
			return (from unit in this.NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.Values
			where unit.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == type
			select unit).Count<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>();
		}

		/// <summary>
		/// The query is lazy: it reads the dictionary only when it is enumerated, so it reflects
		/// the items present at that moment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> HAKMELLNCNOLDCPJAPOKICJDPKJKELAINDII(FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB type)
		{
			return from unit in this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values
			where unit.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == type
			select unit;
		}

		/// <summary>
		/// Runs the action on each item of the given kind in the first dictionary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HAKMELLNCNOLDCPJAPOKICJDPKJKELAINDII(FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB type, Action<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> action)
		{
			foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF obj in from unit in this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Values
			where unit.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == type
			select unit)
			{
				action(obj);
			}
		}

		/// <summary>
		/// Looks up the id in both dictionaries and removes the item if found. The client and
		/// notify arguments are not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EMKPEAKODOBGCCOLFJMHLDLBABNDLCMPLHIK(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, int id, bool notify = true)
		{
			LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF unit = this.LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(id);
			if (unit == null)
			{
				return;
			}
			this.MBOBLGLAMNLPEEDFDIFNMMBIJNPCPIOMNOAC(unit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MBOBLGLAMNLPEEDFDIFNMMBIJNPCPIOMNOAC(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF unit)
		{
			// The side registries are cleared before the kind check, so even an item that falls
			// into neither branch below leaves them.
			this.HKFCOOCODFJLKOIPMJIIGKNILLMEOOLOIIOJ(unit.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
			if (unit.GDMCJJFOJCBJHIEDONALLCPFDDJGGIPHPANP())
			{
				// The out argument replaces unit with the dictionary's own instance, and that
				// instance is the one sent in the message.
				if (this.NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.TryRemove(unit.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out unit))
				{
					this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.NFCJKGMBGCFADKKNLNCLJHCENMHJMKFGDDED(unit, unit.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ), false);
				}
			}
			else if (unit.PPPBDNGDDHLAFFIJEBADFENANKEPNMKOLBLI())
			{
				if (this.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.TryRemove(unit.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out unit))
				{
					if (unit.BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL())
					{
						// Only wired units have a box to clear under their id.
						this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().ELDDCBAPJAKOADBDFJEDKCHEBKGDOPBJNHEA(unit.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
					}
					this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.CGJKLIAEADDOPIBFOAKFLBKNFKPDGCFCNGAG(unit, unit.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ), false);
					// Only items from the first dictionary are handed to the game map and raise
					// the flag on the room user manager.
					this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().GFEIKLNIHGCLPHEOCOLOOBEHJENANPPJNJOE(unit);
					this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetRoomUserManager().BEICCGFMFEAHOHAMJOCFIFMCPKNLFIGEJPPF = true;
				}
			}
		}

		/// <summary>
		/// The ids the items the room puts down itself take: below zero, so they name no row of the
		/// items table and the placement's row update touches nothing.
		/// </summary>
		private static int temporaryItemId;

		/// <summary>
		/// Puts down a new item of the given furniture at (x, y) that the room owns, as a spawner or
		/// a command does; with temporary set it is one the room takes up again by itself. Null
		/// when the furniture is unknown or the tile refuses it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF PANIPHDOBMKAOPHKBNFFHNJPJIBANMMPGCKG(int baseItemId, int x, int y, int rotation, bool temporary, bool sendMessage, string extraData)
		{
			// Decrement on the shared static counter gives -1, -2, -3 and so on, one per call
			// across all rooms and threads, so every room-placed item gets a distinct negative id.
			LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = new LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF(System.Threading.Interlocked.Decrement(ref temporaryItemId), this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId, baseItemId, extraData, x, y, 0, rotation, this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG, 0, 0, 0, null, 0, this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE);
			if (item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() == null)
			{
				return null;
			}
			// LHMGIMJM… later reads this flag to take the item up again.
			item.LBOJJCNPFOADABAHLGGKFNKLEONLDPGBDNLL = temporary;
			// If placement fails, null is returned and the negative id just drawn stays unused.
			if (!this.CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(null, item, x, y, rotation, true, false, sendMessage))
			{
				return null;
			}
			return item;
		}

		/// <summary>
		/// The fill command: the user's inventory items of the given furniture go down on the room's
		/// free floor tiles, nearest the user's tile first, one to a tile while tiles last; the ones
		/// put down leave the inventory, and the client is told to list it again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DCOEMNGEIJJNGOPCFPPKNENGGGBGAONDHIAI(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> inventory, Point from, int baseItemId)
		{
			// Free tiles are sorted by their grid-step distance from the user. From (3,3), tile
			// (4,5) has distance 1+2=3 and comes before (7,3) with distance 4; OrderBy is stable,
			// so tiles at equal distance keep the map's order.
			List<Point> tiles = this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().GEMMKFEGHDMOIDNBOHCOBOCBJFOOJNMANOOB().OrderBy(tile => Math.Abs(tile.X - from.X) + Math.Abs(tile.Y - from.Y)).ToList();
			int next = 0;
			// The matching items are copied to a list first because inventory entries are removed
			// inside the loop.
			foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in inventory.Values.Where(item => item.BaseItemId == baseItemId).ToList())
			{
				if (next >= tiles.Count)
				{
					break;
				}
				// The index moves on before placement, so a tile where placement fails is not
				// offered to the next item.
				Point tile = tiles[next++];
				// The room id is set before placement and set back to 0 on failure, so an item
				// that stays in the inventory has no room.
				item.SetRoomId(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.RoomId);
				if (!this.CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(session, item, tile.X, tile.Y, 0, true, false, true))
				{
					item.SetRoomId(0);
					continue;
				}
				// An item leaves the inventory only after it was placed successfully.
				inventory.TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _);
			}
			// The refresh is sent even when nothing was placed.
			session.SendMessage(new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.OBBFDMNGLIMPAKMMOLDCLHBENNNFJMGIHELC());
		}

		/// <summary>
		/// An item leaving the room (taken up, or moved to its owner's inventory) leaves the
		/// manager's item registries with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HKFCOOCODFJLKOIPMJIIGKNILLMEOOLOIIOJ(int itemId)
		{
			this.IMJCCHANNMIGPDHEFIFFMEPGLDEMPPFJOKOM.TryRemove(itemId, out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _);
			// The second registry may be null, in which case only the first is cleared.
			this.ENMAGOOEGFODBHLJBNBLCFCAGJCBDKMLIKFJ?.TryRemove(itemId, out LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _);
		}

		/// <summary>
		/// An item the map lets go of (the map names its kind) leaves the registry of such items.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JIJMMPKKBEHCMMNMOMADKMPJFEFOBIGELKIL(int itemId, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
		{
			// Matching is by itemId alone; the out argument overwrites the item parameter, so the
			// value passed in is never read.
			this.KNOIEJFEMAMIIANCNBCKEJDJMPPIDBJOBMEE.TryRemove(itemId, out item);
		}
	}
}
