using System;
using System.Collections.Generic;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using AKGHGFLEPCGINEPKJIKLGDDBEGHCAOCODKIH;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL;
using EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI;
using CGIJIBLEAIHOGEHEHAIDGJPCAPGECCJNGINC;
using FDPJFFCGNFOALKKHLAKKEIPJBHFAIEOPKACJ;
using System.Drawing;
using EPBCDAPCDOJCNONIIFIDPJPCKIDBNODCOGPA;
using System.Runtime.CompilerServices;
using ACCJHFPDKMKHIHBDLPMOPDIDACHBIOLBBCJO;
using PBHPEDHIFBPELPHHOLDMBOOCLFFPPPOHMFKH;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    public partial class RoomItem
    {
        public int Id;
        FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP baseItem;
        public int BaseItemId;
        public int InteractingUser;
        MEOINJDBPNBJAGMEMJGIEMAIJAAFENKPBHDC interactor;
        public string ExtraData;
        public int GroupId;
        public int InteractingUser2;
        public int RoomId;
        public int UpdateCounter;
        public int LimitedNumber;
        public int LimitedStack;
        public bool UpdateNeeded;
        public bool MagicRemove;
        public int Rotation;
        public int InteractionCount;
        public int OwnerId;
        public string OwnerName;
        public int Variant;
        public byte InteractionState;
        public int CounterValue;
        int x;
        int y;
        double z;
        public IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP Team;
        public bool Locked;
        public bool PendingUpdate;
        public bool IsPlaced;
        public bool Expired;
        public FOFPPAHGMIFKMKCPHKNEHHNEGHNLMGLBPCHN Wired;
        public int Score;
        public int Cycles;
        public int LastUserId;
        List<EMDPCAABPBAIJPLPCNPDFFBMFFGJLOPNMKON> affectedTiles;
        public Point TargetPosition;
        public List<HILHLHBHFNDBIHFCGKHPDEPCNEDIKBOHMDGL> Contents;
        private readonly bool hasSpecialState;
        public int Cooldown;
        private readonly bool isWallItem;
        public NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM Mode;
        private readonly bool isFloorItem;
        public int TimerCount;
        public int Ticks;
        public int LinkedItemId;
        public int Steps;
        public string WallCoord;
        private bool isActive;

        /// <summary>
        /// Builds an item from its stored row. The base definition is looked up by BaseItemId; if
        /// none is found the constructor returns early, so baseItem stays null and the floor-tile
        /// and wall fields stay unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoomItem(int id, int roomId, int baseItemId, string extraData, int x, int y, double z, int rotation, int ownerId, int groupId, int limitedNumber, int limitedStack, string wallCoord, int variant, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = null)
        {
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM();
            if (HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
            {
                return;
            }
            // LastUserId is set to -1 here and then reset to 0 further down, so a completed
            // constructor leaves it at 0.
            LastUserId = -1;
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            this.Id = id;
            this.RoomId = roomId;
            this.BaseItemId = baseItemId;
            this.InteractingUser = 0;
            this.ExtraData = extraData;
            this.GroupId = groupId;
            this.Variant = variant;
            IsPlaced = false;
            Contents = null;
            LastUserId = 0;
            Cycles = 0;
            PendingUpdate = false;
            hasSpecialState = false;
            Team = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.None;
            Mode = NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM.Default;
            Ticks = 0;
            TimerCount = 0;
            LinkedItemId = -1;
            this.x = x;
            this.y = y;
            // z is assigned only when this check on the incoming height returns false; otherwise
            // the field keeps its default of 0.
            if (!AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(z))
            {
                this.z = z;
            }
            Rotation = rotation;
            // Passing false returns straight after clearing the flag, so the room lookup in
            // SetActive never runs during construction.
            SetActive(false);
            InteractionCount = 0;
            MagicRemove = false;
            InteractingUser2 = 0;
            UpdateCounter = 0;
            InteractionState = 0;
            CounterValue = 0;
            Steps = 0;
            // Contents is replaced by an empty list here, so after construction it is never null
            // even though it was cleared to null a few lines earlier.
            Contents = new List<HILHLHBHFNDBIHFCGKHPDEPCNEDIKBOHMDGL>(0);
            OwnerId = ownerId;
            // The owner name is resolved once, at construction; a later change to OwnerId does not
            // refresh OwnerName.
            OwnerName = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JEPIINEKOELEHONPLFGEKFKGAJGLDKKHCCEK(ownerId);
            LimitedNumber = limitedNumber;
            LimitedStack = limitedStack;
            ((AKLJFGNLGHKHDLIIOPIKLIAMJOEDPAMOGDCN)dgv(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(BaseItemId, out FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP item);
            // Returning here skips the team, mode and tile setup below, so callers must cope with
            // GetBaseItem() returning null.
            if (item == null)
            {
                return;
            }
            baseItem = item;
            // Each coloured gate, score board and goal maps to a fixed Team; every other kind
            // keeps Team.None from above.
            switch (item.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)
            {
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Dice:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Wheel:
                    // Dice and wheels get this call with 0 and true when they are created.
                    ELJFHLGNMBOCBICEFFPKAAFDLOJJKGEMHNDJ(0, true);
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.Trophy:
                    // Only trophies turn on hasSpecialState; it is readonly, so the constructor is
                    // the only place it can change.
                    hasSpecialState = true;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiGateRed:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeGateRed:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiScoreRed:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeScoreRed:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalRed:
                    Team = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Red;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiGateBlue:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeGateBlue:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiScoreBlue:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeScoreBlue:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalBlue:
                    Team = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Blue;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiGateGreen:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeGateGreen:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiScoreGreen:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeScoreGreen:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalGreen:
                    Team = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Green;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiGateYellow:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeGateYellow:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.BanzaiScoreYellow:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeScoreYellow:
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FootballGoalYellow:
                    Team = IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Yellow;
                    break;
                case FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.FreezeTimer:
                    // The freeze timer always starts with empty ExtraData, whatever value was
                    // stored.
                    ExtraData = "";
                    break;
            }
            // The type letter is compared in lower case, so "S" and "s" both count as a floor
            // item.
            isFloorItem = AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO.ToString().ToLower(), "s");
            // Tiles are computed only for floor items already in a room (roomId above 0). Later
            // calls to SetX, SetY or a rotation change do not recompute them.
            if (isFloorItem && roomId > 0)
            {
                affectedTiles = AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.ANDOLKJMONKEGOMPANPOKLDOFNLINEDFPEHL(item.EDIMFAICMKDPLNAEBDMBMKIGOJHDJABOFFEI, item.IEHOJGGHBAGLAFFDNCFAFOKBEHBCEOECEAJM, GetX(), GetY(), rotation, false);
                // Floor items return here, so the wall check below is reached only for items that
                // are not placed floor items.
                return;
            }
            // Items of type "i" are marked as wall items and keep their wall coordinate; for all
            // other items WallCoord stays null.
            if (item.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO.ToString().ToLower() == "i")
            {
                isWallItem = true;
                WallCoord = wallCoord;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRoomId(int e)
        {
            RoomId = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP GetBaseItem()
        {
            return baseItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBaseItem(FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP e)
        {
            baseItem = e;
        }

        /// <summary>
        /// Returns null for items that are not floor items, and for floor items built with roomId 0
        /// or with no base definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<EMDPCAABPBAIJPLPCNPDFFBMFFGJLOPNMKON> GetAffectedTiles()
        {
            return affectedTiles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetX()
        {
            return x;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetX(int e)
        {
            x = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetY()
        {
            return y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetY(int e)
        {
            y = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetZ()
        {
            return z;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetZ(double e)
        {
            z = e;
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

        /// <summary>
        /// Clearing the flag returns at once. Setting it hands the item to the current room's
        /// manager when one is found; if the room is null the flag is still set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetActive(bool e)
        {
            while (true)
            {
                isActive = e;
                if (!e)
                {
                    return;
                }
                if (DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM())
                {
                    LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD();
                    if (room != null)
                    {
                        room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().JKIPBDPNLIPPGDBCJGBMPEHCCCEKGNHOFHPH(this);
                    }
                    return;
                }
                if (!HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL())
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
        public Point GetCoordinate()
        {
            return new Point(GetX(), GetY());
        }

        /// <summary>
        /// Any ExtraData that is not an int, including null or "", reads as 0, so 0 cannot be told
        /// apart from unparsable data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetExtraDataAsInt()
        {
            if (!int.TryParse(ExtraData, out int num))
            {
                return 0;
            }
            return num;
        }
    }
}
