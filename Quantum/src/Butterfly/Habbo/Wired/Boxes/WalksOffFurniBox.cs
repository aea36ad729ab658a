/*
 * Implements a wired trigger box registered as TriggerWalkOffFurni that reacts only to items in
 * its own selection. The packet handler rebuilds SetItems from item ids sent by the client. The
 * execute method later checks the user and item it is given against that selection, runs every
 * linked condition, then runs either one chosen effect or all effects in order. Instance must be
 * set before either method runs, since both look up items and links through it.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using User = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;

namespace Butterfly.Habbo.Wired.Boxes;

internal class WalksOffFurniBox : BoxBase
{






	public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }

	public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }

	public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type
	{
		get
		{
			return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerWalkOffFurni;
		}
	}

	public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }

	public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }

	public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }

	public bool IsTrigger
	{
		get
		{
			return true;
		}
	}

	/// <summary>
	/// Reports the box as a trigger by forwarding IsTrigger, which is fixed to true.
	/// </summary>
	public override bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() { return IsTrigger; }

	public bool IsEffect
	{
		get
		{
			return false;
		}
	}

	public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }

	public WalksOffFurniBox(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerWalkOffFurni)
	{
		Instance = instance;
		Item = item;
		StringData = "";
		// Starts with an empty selection, so the execute method returns false for every item until
		// the packet handler fills it.
		SetItems = new ConcurrentDictionary<int, Item>();
	}

	/// <summary>
	/// Reads and discards an int and a string, then reads the selected items (a count, then the
	/// ids), replacing the selection; ids not in the room are dropped.
	/// </summary>
	public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
	{
		packet.PopInt();
		packet.PopString();
		// Clearing first makes each packet a full replacement. If an id repeats in the packet,
		// TryAdd keeps the first entry and ignores the rest.
		SetItems.Clear();
		int count = packet.PopInt();
		// A zero or negative count leaves the selection empty.
		for (int i = 0; i < count; i++)
		{
			Item selected = Instance.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(packet.PopInt());
			if (selected != null)
			{
				SetItems.TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
			}
		}
	}

	public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
	{
		Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(Item);
		// Params[0] must be the user and Params[1] the item. A null entry returns false, but a
		// wrong type throws InvalidCastException, and fewer than two entries throws
		// IndexOutOfRangeException.
		User player = (User)Params[0];
		if (player == null)
		{
			return false;
		}
		Item item = (Item)Params[1];
		if (item == null)
		{
			return false;
		}
		if (!SetItems.ContainsKey(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
		{
			return false;
		}
		// Conditions are all-or-nothing: the first one that fails stops execution before any
		// effect runs. Each passing condition's item is passed to the same call that was applied
		// to this box's item at the start.
		foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA condition in Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this))
		{
			if (!condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(player, item))
			{
				return false;
			}
			if (Instance == null)
			{
				continue;
			}
			Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(condition.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
		}
		ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects = Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);
		// When this returns an effect, only that one runs and its result becomes the box's result.
		// Otherwise every effect runs in order and execution stops at the first failure, so any
		// effects that already ran stay applied.
		AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA randomEffect = Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, effects);
		if (randomEffect != null)
		{
			return randomEffect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(player);
		}
		foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA effect in effects)
		{
			if (!effect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(player))
			{
				return false;
			}
			Instance.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(effect.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
		}
		return true;
	}
}
