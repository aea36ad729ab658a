/*
 * Stores a set of selected items and a mode flag read from a client packet, then evaluates to true
 * or false by comparing each selected item's tiles with the other items on them. The packet
 * handler replaces the selection and the flag. The evaluator branches on the flag into one of two
 * tile scans. Both scans use the same covered-tile test and differ in whether one uncovered tile
 * or no covered tile decides the answer.
 */
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Quantum.Wired.Conditions
{
	internal class FurniHasNoFurniBox : BoxBase
	{
		/// <summary>
		/// The same enum value passed to the base is also returned by GetWiredType, so the two stay
		/// consistent.
		/// </summary>
		public FurniHasNoFurniBox(Room room, Item item) : base(room, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionFurniHasNoFurni)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Room GetRoom()
		{
			return base.GetRoom();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRoom(Room e)
		{
			KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Item GetItem()
		{
			return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetItem(Item e)
		{
			BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP GetWiredType()
		{
			return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionFurniHasNoFurni;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ConcurrentDictionary<int, Item> GetSelectedItems()
		{
			return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetSelectedItems(ConcurrentDictionary<int, Item> e)
		{
			FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string GetStringData()
		{
			return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetStringData(string e)
		{
			MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetBoolData()
		{
			return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetBoolData(bool e)
		{
			HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetFirstOption()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetSecondOption()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string GetItemsData()
		{
			return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetItemsData(string e)
		{
			JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
		{
			// Fields are read in a fixed order: an ignored int, the mode int, an ignored string,
			// then the item count and that many ids.
			packet.PopInt();
			int mode = packet.PopInt();
			packet.PopString();
			// Only a mode of exactly 1 sets the flag; 0, 2 or any other value clears it.
			SetBoolData(mode == 1);
			// The old selection is dropped before the new ids are read, so a packet replaces the
			// selection rather than adding to it.
			if (GetSelectedItems().Count > 0)
			{
				GetSelectedItems().Clear();
			}
			int count = packet.PopInt();
			for (int i = 0; i < count; i++)
			{
				// Ids that the room lookup returns null for are skipped silently, so the stored
				// count can be lower than the count sent.
				Item selected = GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(packet.PopInt());
				if (selected != null)
				{
					// TryAdd keeps the first entry when an id repeats, so duplicate ids in the
					// packet add nothing.
					GetSelectedItems().TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// Flag false uses the any-tile test and flag true uses the every-tile test; with an
			// empty selection these give false and true respectively.
			if (!GetBoolData())
			{
				return HasUncoveredTile();
			}
			return HasNoFurniOn();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasNoFurniOn()
		{
			foreach (Item selected in GetSelectedItems().Values)
			{
				// Items that are null or fail the room check are skipped, so they never make the
				// result false.
				if (selected == null || !GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
				{
					continue;
				}
				foreach (Point tile in selected.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP())
				{
					// A tile counts as covered when any item on it has a larger
					// GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF value, e.g. 2.0 against the selected
					// item's 1.0; an equal value does not count.
					if (GetRoom().GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(tile).Any(other => other.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() > selected.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF()))
					{
						return false;
					}
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasUncoveredTile()
		{
			foreach (Item selected in GetSelectedItems().Values)
			{
				if (selected == null || !GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
				{
					continue;
				}
				foreach (Point tile in selected.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP())
				{
					// The first tile without such an item ends the scan with true; only when every
					// checked tile is covered does the method return false.
					if (!GetRoom().GetGameMap().IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(tile).Any(other => other.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() > selected.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF()))
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
