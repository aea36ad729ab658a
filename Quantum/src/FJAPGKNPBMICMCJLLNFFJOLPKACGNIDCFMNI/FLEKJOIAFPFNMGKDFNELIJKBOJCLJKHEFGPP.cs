using System.Collections.Generic;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    /// <summary>
    /// One furniture definition, a row of the furniture table: what every room item of that kind
    /// shares. The item definition manager (AKLJFG…) loads them; a room item holds its own through
    /// its base item id. The fields are the ones the room, item and game code read.
    /// </summary>
    public class FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP
    {
        /// <summary>The definition's id (id), the base item a room item names.</summary>
        public int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;

        /// <summary>The item name (item_name), as in "fball" for footballs.</summary>
        public string CLKKDBIGPEEINODHMHLFJJOEIOCGHLKFDOEK;

        /// <summary>The public name (public_name), as in a name ending "NOCD" for balls that keep no cooldown.</summary>
        public string NBMFBHMGHAIIBFHMEFNKLACHMCOMIGMPFDEB;

        /// <summary>'s' for a floor item, 'i' for a wall item (type).</summary>
        public char GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO;

        /// <summary>Tiles across (width) and along (length) before rotation.</summary>
        public int EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI;
        public int IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM;

        /// <summary>The height a user lies or sits at, and items stack from (stack_height).</summary>
        public double OIJECIGMGMCIKGCLFHDIBAAKJIOANFMMBCJA;

        /// <summary>Both must be set for the item to let a user onto its tile (is_walkable; the map walks it) or another be stacked on it (can_stack; the room items place on it).</summary>
        public bool LJLCAPHCFKMGMBLAFKEKGBCKJIDININAKFIJ;
        public bool CLJAFDJEFBFPMGMELPPCDFGHKHGDGKIJKMBC;

        /// <summary>The item may be placed on a tile whose state would otherwise refuse it (ignore_tile_state).</summary>
        public bool ADNPIOOCNKBONIJAELJKKLDJMKMEMANPNJNL;

        /// <summary>Any rotation is kept; without it only 0, 2, 4, 6 and 8 are (free_rotation).</summary>
        public bool KJJCOMMJKCKBNAABAIAFLKKNHEJMJFFGEJKF;

        /// <summary>The client's sprite id (sprite_id).</summary>
        public int FCELNGLNBHGOLNJDGLCCKAOCLKDOJIEONMEI;

        /// <summary>What using or stepping on the item does (interaction_type).</summary>
        public FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB;

        /// <summary>The wired box the item is, for wired furniture (wired_type).</summary>
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP AMICNDBPCNAPKMJCAMAGFBHKHDBBEGMOHIGN;

        /// <summary>The number of states the item cycles through (interaction_modes_count).</summary>
        public int APLBPCNGAEIBKLBDHBDKBACBIHFMKCBAEGKO;

        /// <summary>The effect given to a user on the item, and the clicks a counting item takes (effect_id).</summary>
        public int FABKBPAFODPIFFBHPFDHCPAAHENHIMNLIPBO;

        /// <summary>The achievement an exercise item advances; also the base of a reset delay (achievement_id).</summary>
        public int ECCMCCMFAINOMMEGJDBKHPABHABPMICFFHEK;

        /// <summary>The hand items a vending item gives, one picked at random (vending_ids, comma-separated).</summary>
        public List<int> EDFALJGCINJCIHEGMGJILMFDADJDFBJMIILM;

        /// <summary>
        /// The definition flag the item's CheckFlag reads; nothing tells which column it stands for
        /// and nothing sets it, so it reads false.
        /// </summary>
        private bool checkedFlag;

        public bool AJFPEDMHGMBDEFBDOHGAHDGKHLACGGBMBMJP()
        {
            return checkedFlag;
        }

        /// <summary>A copy of this definition with another interaction, for the one item that takes it.</summary>
        public FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP WithInteraction(FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB interaction)
        {
            FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP copy = (FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)MemberwiseClone();
            copy.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB = interaction;
            return copy;
        }
    }
}
