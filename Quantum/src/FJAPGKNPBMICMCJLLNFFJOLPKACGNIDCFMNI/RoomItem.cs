/*
 * Holds the state of one placed item and builds it from stored values: ids, extra data, X/Y/Z
 * position, rotation, owner, group and limited numbering. The constructor copies its arguments and
 * resets the counters and flags. It then fetches the item's definition from a game-level lookup
 * keyed by BaseItemId, and uses the definition's interaction type to set team colour, the
 * special-state flag or cleared extra data. For items whose type letter is "s" and that sit in a
 * room, it also builds the list of affected tiles. Getters and setters expose the position, cycles
 * and definition afterwards, and KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE toggles the active flag and,
 * when activating, passes the item to the room.
 */
using System;
using System.Collections.Generic;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI;
using CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
    {
        public int LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
        FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP IBCBFDPKMEELNMAMDMAKGJPIPCNCPFJNPGHJ;
        public int BaseItemId;
        public int GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL;
        MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC GBMLHPBNMPMLDEHGABGBGOICCOILMHGMIHLO;
        public string HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO;
        public int GroupId;
        public int MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO;
        public int LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK;
        public int FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO;
        public int NABJACEHLKOEAMLCCADKHEJFCHKPGHIIFKIF;
        public int FMPGCGBHGCOGNDBEIHPAIOKAJADMHBNKMJEH;
        public bool UpdateNeeded;
        public bool MagicRemove;
        public int PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI;
        public int BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ;
        public int AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ;
        public string CIIOLCDDFEKDBLBHLHJHAPBGJHAFLDGJCKDB;
        public int Variant;
        public byte InteractionState;
        public int HNJHCNIDEBCAJIAGEIMGPJPHLGAJJJJCEABL;
        /// <summary>
        /// X and Y live in these private fields, so the affected-tile list in the constructor reads
        /// them through their getters and needs them assigned first.
        /// </summary>
        int FDPOJLNMFPNOMGHAMPIJFLOPADCKENOCAFPK;
        int OCCLDFCBKJIBFAFEHDJHIOFANHCMKHGBDEMJ;
        /// <summary>
        /// Z is left at its default of 0 when the constructor's IsInfinite check rejects the given
        /// height.
        /// </summary>
        double BJBDCNDAKJGKAEHGIIHAENIGOMGHNCHBGHJM;
        public IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
        public bool Locked;
        public bool PendingUpdate;
        public bool IsPlaced;
        public bool Expired;
        public FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN Wired;
        public int Score;
        public int Cycles;
        public int LNMBHGCCMPKBLHBGPOBBINAHGGPLBDEDLIMJ;
        /// <summary>
        /// The affected tiles are filled only in the constructor, for type "s" items with a
        /// positive room id; in every other case the list stays null and GetAffectedTiles returns
        /// null.
        /// </summary>
        List<Quantum.Pathfinding.ThreeDCoord> BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM;
        public Point IDFKCMJHMDDGMBPBJDKHMJIIDJNGGHBJAGMP;
        /// <summary>
        /// Starts null in the constructor and is replaced by an empty list before the definition
        /// lookup, so it is non-null even when that lookup fails.
        /// </summary>
        public List<Quantum.Pathfinding.GridPoint> ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO;
        /// <summary>
        /// Readonly, so it can change only in the constructor, where it becomes true only when the
        /// definition's interaction type is Trophy.
        /// </summary>
        private readonly bool hasSpecialState;
        public int Cooldown;
        /// <summary>
        /// Set only in the constructor, and only for items whose type letter is "i"; it stays false
        /// when the definition lookup fails.
        /// </summary>
        private readonly bool PGEJGHNMNNECNMBHPDJMKGFFCGNOOBGJIPAK;
        public FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL.NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM Mode;
        /// <summary>
        /// True when the definition's type letter, lowercased, is "s"; for example 'S' and 's' both
        /// give true.
        /// </summary>
        private readonly bool GDFIACCJOKDJDLEPNBBFMJPIPGIIAJJABLNN;
        public int TimerCount;
        public int Ticks;
        public int LinkedItemId;
        public int OEHIIIHDHCODNMCDKJIBINDKGGGIMLONMDKK;
        public string NBFBEOHCAGALDFPNKFANONONBEGKAGOBLMEL;
        private bool isActive;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF(int id, int roomId, int baseItemId, string extraData, int x, int y, double z, int rotation, int ownerId, int groupId, int limitedNumber, int limitedStack, string wallCoord, int variant, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = null)
        {
            RunGlobalTask();
            AlwaysTrue();
            if (AlwaysFalse())
            {
                return;
            }
            LNMBHGCCMPKBLHBGPOBBINAHGGPLBDEDLIMJ = -1;
            SuppressFinalize(this);
            this.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO = id;
            this.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK = roomId;
            this.BaseItemId = baseItemId;
            this.GJBIKKGEAELFDJHIHDDFIAFGLOCPKEKNBFPL = 0;
            this.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = extraData;
            this.GroupId = groupId;
            this.Variant = variant;
            IsPlaced = false;
            ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO = null;
            LNMBHGCCMPKBLHBGPOBBINAHGGPLBDEDLIMJ = 0;
            Cycles = 0;
            PendingUpdate = false;
            hasSpecialState = false;
            NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.None;
            Mode = FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL.NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.Default;
            Ticks = 0;
            TimerCount = 0;
            LinkedItemId = -1;
            this.FDPOJLNMFPNOMGHAMPIJFLOPADCKENOCAFPK = x;
            this.OCCLDFCBKJIBFAFEHDJHIOFANHCMKHGBDEMJ = y;
            // When the check is true the given height is dropped and Z keeps its default of 0.
            if (!IsInfinite(z))
            {
                this.BJBDCNDAKJGKAEHGIIHAENIGOMGHNCHBGHJM = z;
            }
            PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI = rotation;
            // Passing false returns straight after clearing the flag, so the room lookup in
            // KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE never runs during construction.
            KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(false);
            BGJCCAEEKGMKLJFGFECOKNKFNMJFFAMDDJEJ = 0;
            MagicRemove = false;
            MLEGLFEEPMIKMLBBAGGFNFPOLOCAJMKHFIOO = 0;
            FFDOLIJLPLCHPDBAIDEKILKIOODDFKFCKIFO = 0;
            InteractionState = 0;
            HNJHCNIDEBCAJIAGEIMGPJPHLGAJJJJCEABL = 0;
            OEHIIIHDHCODNMCDKJIBINDKGGGIMLONMDKK = 0;
            // Capacity 0: the list starts empty and grows on first add.
            ANBIBEJDANIHJADIGLIIFDGMEHPCOPFJCPNO = new List<Quantum.Pathfinding.GridPoint>(0);
            AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ = ownerId;
            // The owner name is resolved once, at construction; a later change to OwnerId does not
            // refresh CIIOLCDDFEKDBLBHLHJHAPBGJHAFLDGJCKDB.
            CIIOLCDDFEKDBLBHLHJHAPBGJHAFLDGJCKDB = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JEPIINEKOELEHONPLFGEKFKGAJGLDKKHCCEK(ownerId);
            NABJACEHLKOEAMLCCADKHEJFCHKPGHIIFKIF = limitedNumber;
            FMPGCGBHGCOGNDBEIHPAIOKAJADMHBNKMJEH = limitedStack;
            ((AKLJFGNLGHKHDLIIOPIKLIAMJOEDPAMOGDCN)GetFromGame(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(BaseItemId, out FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP item);
            if (item == null)
            {
                return;
            }
            IBCBFDPKMEELNMAMDMAKGJPIPCNCPFJNPGHJ = item;
            // Interaction types not listed keep the defaults set above: team None and no special
            // state.
            switch (item.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)
            {
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Dice:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Wheel:
                    ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(0, true);
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Trophy:
                    hasSpecialState = true;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiGateRed:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeGateRed:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiScoreRed:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeScoreRed:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalRed:
                    // Each colour group maps its gate, score and goal types to one team, so all
                    // five Red types end with team Red; the Blue, Green and Yellow groups below
                    // work the same way.
                    NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Red;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiGateBlue:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeGateBlue:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiScoreBlue:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeScoreBlue:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalBlue:
                    NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Blue;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiGateGreen:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeGateGreen:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiScoreGreen:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeScoreGreen:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalGreen:
                    NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Green;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiGateYellow:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeGateYellow:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiScoreYellow:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeScoreYellow:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalYellow:
                    NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Yellow;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeTimer:
                    // For this type the extraData argument is discarded, whatever the stored value
                    // was.
                    HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO = "";
                    break;
            }
            // ToString is applied before lowercasing, so the check works on the type value's text
            // form; only an exact "s" after lowercasing matches.
            GDFIACCJOKDJDLEPNBBFMJPIPGIIAJJABLNN = StringEquals(item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO.ToString().ToLower(), "s");
            // Items with room id 0 or below skip the tile computation, which is why their
            // affected-tile list stays null.
            if (GDFIACCJOKDJDLEPNBBFMJPIPGIIAJJABLNN && roomId > 0)
            {
                // Built from two values of the definition, the current X and Y and the rotation.
                // The return afterwards skips the wall-item check below, which could not match
                // anyway, since the type letter was "s".
                BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM = AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(item.EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI, item.IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM, KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), rotation, false);
                return;
            }
            // Items of type "i" are marked as wall items and keep their wall coordinate; for all
            // other items NBFBEOHCAGALDFPNKFANONONBEGKAGOBLMEL stays null.
            if (item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO.ToString().ToLower() == "i")
            {
                PGEJGHNMNNECNMBHPDJMKGFFCGNOOBGJIPAK = true;
                NBFBEOHCAGALDFPNKFANONONBEGKAGOBLMEL = wallCoord;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRoomId(int e)
        {
            LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC()
        {
            return IBCBFDPKMEELNMAMDMAKGJPIPCNCPFJNPGHJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBaseItem(FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP e)
        {
            IBCBFDPKMEELNMAMDMAKGJPIPCNCPFJNPGHJ = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Quantum.Pathfinding.ThreeDCoord> GetAffectedTiles()
        {
            return BCKDAGFBABIPLBNKNHCLBJAENDHIFADMHHJM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD()
        {
            return FDPOJLNMFPNOMGHAMPIJFLOPADCKENOCAFPK;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetX(int e)
        {
            FDPOJLNMFPNOMGHAMPIJFLOPADCKENOCAFPK = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()
        {
            return OCCLDFCBKJIBFAFEHDJHIOFANHCMKHGBDEMJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetY(int e)
        {
            OCCLDFCBKJIBFAFEHDJHIOFANHCMKHGBDEMJ = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF()
        {
            return BJBDCNDAKJGKAEHGIIHAENIGOMGHNCHBGHJM;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetZ(double e)
        {
            BJBDCNDAKJGKAEHGIIHAENIGOMGHNCHBGHJM = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetCycles()
        {
            return Cycles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCycles(int e)
        {
            Cycles = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsActive()
        {
            return isActive;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KMIMJJPHKNHFBLKHJNANCHLPLPICGFMLOLHE(bool e)
        {
            while (true)
            {
                isActive = e;
                if (!e)
                {
                    return;
                }
                if (AlwaysTrue())
                {
                    LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
                    if (room != null)
                    {
                        room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().JKIPBDPNLIPPGDBCJGBMPEHCCCEKGNHOFHPH(this);
                    }
                    return;
                }
                if (!AlwaysFalse())
                {
                    return;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasSpecialState()
        {
            return hasSpecialState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()
        {
            return new Point(KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetExtraDataAsInt()
        {
            if (!int.TryParse(HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, out int num))
            {
                return 0;
            }
            return num;
        }
    }
}
