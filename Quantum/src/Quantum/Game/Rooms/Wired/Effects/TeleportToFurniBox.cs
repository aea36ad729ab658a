/*
 * Teleports the player who triggers this wired effect onto a tile of one of its selected furniture
 * items. A configuration packet fills SetItems and Delay. Each trigger queues the player and sets
 * Requested. With a zero Delay the queue is drained at once; otherwise it waits for a later call
 * to the drain method. Draining picks a tile for each queued player, moves the user there and
 * fires walk-off and walk-on wired triggers, so the queue and the Requested flag carry state
 * between the two entry points.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;

namespace Quantum.Game.Rooms.Wired.Effects
{
    #region Imports

    using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
    using Quantum.Core.Util;
    using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
    using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
    using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
    using Player = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;

    #endregion
    
    internal class TeleportToFurniBox : EffectBoxBase
    {
        #region Values





        /// <summary>
        /// Players waiting to be teleported, filled by the trigger method and drained by
        /// FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD; the Contains check on enqueue keeps a player from
        /// being queued twice while waiting.
        /// </summary>
        private Queue _queue;


        #endregion
        
        #region Properties

        /// <summary>
        /// Each property forwards to a paired getter and setter method instead of holding a field
        /// in this class.
        /// </summary>
        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }

        public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type
        {
            get { return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectTeleportToFurni; }
        }

        public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }

        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }

        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }

        public bool IsDisabled
        {
            get { return false; }
        }

        public bool RequiresUser
        {
            get { return true; }
        }

        public int Delay
        {
            get { return MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO(); }
            set
            {
                OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(value);
            }
        }

        public bool Requested
        {
            get { return EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA(); }
            set { AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(value); }
        }

        public int TickCount
        {
            get { return EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII(); }
            set { BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(value); }
        }

        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }

        #endregion
        
        public TeleportToFurniBox(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectTeleportToFurni)
        {
            Quantum.Runtime.RuntimeGuard.Initialize();

            Instance = instance;
            Item = item;
            SetItems = new ConcurrentDictionary<int, Item>();
            _queue = new Queue();
            // TickCount starts at whatever Delay returns at construction, before any configuration
            // packet has set it.
            TickCount = Delay;
        }
        
        /// <summary>
        /// Reads the packet strictly in order: an ignored int, an ignored string, the item count,
        /// that many item ids, then the delay. Any change to the packet layout must keep this
        /// order.
        /// </summary>
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
        {
            packet.PopInt();
            packet.PopString();

            // Clearing first makes each save replace the previous selection rather than add to it.
            SetItems.Clear();
            
            int count = packet.PopInt();
            
            for (int i = 0; i < count; i++)
            {
                Item selected = Instance.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(packet.PopInt());
                
                // Ids that no longer resolve to an item are skipped. With count 3 and one unknown
                // id, SetItems ends with 2 entries.
                if (selected == null)
                    continue;
                
                // TryAdd keyed by the item's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO ignores an id
                // listed twice.
                SetItems.TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
            }

            Delay = packet.PopInt();
        }

        /// <summary>
        /// Drains the queue only when a trigger has set Requested, and returns true after
        /// teleporting every queued entry that is a Player.
        /// </summary>
        public override bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            if (Instance == null)
                return false;

            if (!Requested)
                return false;

            // Requested is cleared before draining, so a later trigger must set it again before
            // this method does anything.
            Requested = false;

            while (_queue.Count > 0)
            {
                Player player = _queue.Dequeue() as Player;

                if (player == null)
                    continue;

                TeleportUser(player);
            }

            return true;
        }

        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            if (Params == null)
                return false;

            if (Params.Length == 0)
                return false;
            
            if (Instance == null)
                return false;

            Player player = (Player) Params[0];

            if (player == null)
                return false;

            if (Instance.GetGameMap() == null)
                return false;

            if (player.KLLCOINIPCMIMIKCDLEDJAFCCCHCABIAKPPH())
                return false;

            // A player already in the queue is not looked up or queued again. TickCount and
            // Requested are reset only for a newly queued player.
            if (!_queue.Contains(player))
            {
                RoomUser user = Instance.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId());
                
                if (user == null)
                    return false;

                TickCount = Delay;
                Requested = true;

                // With a delay, the user's current JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC value is
                // saved in MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM before
                // NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(4). TeleportUser puts the saved value back.
                if (Delay > 0)
                {
                    user.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = user.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
                    user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(4);
                }

                _queue.Enqueue(player);
            }

            // A nonzero delay leaves the queue for a later drain call. A zero delay falls through
            // and drains immediately.
            if (Delay != 0)
                return true;

            if (!Requested)
                return true;
            
            return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
        }
        
        private void TeleportUser(Player player)
        {
            if (player == null)
                return;

            Room room = player.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();

            if (room == null)
                return;

            RoomUser user = Instance.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId());
            
            if (user == null)
                return;

            if (player.KLLCOINIPCMIMIKCDLEDJAFCCCHCABIAKPPH())
                return;

            // Collects the tiles of every selected item still found in the room.
            // ConcurrentDictionary allows the removals below while its values are enumerated.
            List<Point> positions = new List<Point>(0);

            foreach (Item item in SetItems.Values)
            {
                if (item == null)
                    continue;
                
                if (!Instance.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                {
                    SetItems.TryRemove(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out Item removed);
                    continue;
                }
                
                positions.AddRange(item.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP());
            }
            
            // With no tiles left the player is already dequeued, so the teleport is dropped.
            if (positions.Count == 0)
                return;

            Point none = new Point(-1, -1);
            Point target = none;
            
            // Walks the tiles, skipping those where AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK returns
            // true. The first accepted tile is taken, and each later accepted tile wins only if
            // the coin flip does not stop the loop. For accepted tiles A, B and C: A is taken, B
            // replaces it with chance one half, and C replaces B with chance one half.
            foreach (Point position in positions)
            {
                if (room.GetGameMap().AOLLDCFKIAOLPJKELFOEGBHIMAMIMEGDEGHK(position.X, position.Y))
                    continue;
                
                if (target != none && RandomUtil.NextBoolean())
                    break;

                target = position;
            }

            // If every tile was skipped, any tile may be picked. With 4 tiles the index is drawn
            // from 0 to 3 inclusive.
            if (target == none)
            {
                target = positions[RandomUtil.NextInclusive(0, positions.Count - 1)];
            }

            // Called with the user's value from AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN before the
            // user's coordinate fields are overwritten below.
            room.GetGameMap().GCKAFKMPIOBCMLKIKFEOBIAMEKPPJNOOCFHN(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN(), target, user);

            // Restores the value saved when the player was queued with a delay, then zeroes the
            // saved slot.
            if (Delay > 0)
            {
                user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(user.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM);
                user.MKKOOBJJKDIKMKLLMAABMBDBHINKAPJBBDFM = 0;
            }

            user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK = false;
            user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL = false;
            user.KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO = false;
            // The target X and Y go into two field pairs, and the map value for the target tile
            // goes into LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM.
            user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK = target.X;
            user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ = target.Y;
            user.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM = room.GetGameMap().MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(target.X, target.Y);
            user.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA = target.X;
            user.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD = target.Y;
            user.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH = false;
            user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
            user.MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP = 0;
            
            #region TileCheck

            // Walk-off runs only when the target lies outside the previous item's tiles, so a
            // teleport onto another tile of the same item fires no walk-off. CurrentItemId is
            // reset to -1 either way.
            if (user.CurrentItemId > 0)
            {
                Item previous = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(user.CurrentItemId);

                if (previous != null && !previous.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP().Contains(target))
                {
                    previous.UserWalksOffFurni(user);
                    room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerWalkOffFurni, new object[] { user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), previous, true });
                }

                user.CurrentItemId = -1;
            }

            #endregion

            // When the map reports an item at the target, the user is recorded as standing on it,
            // and its walk-on handler and wired trigger run.
            if (room.GetGameMap().NDIKIKMAHJMNBLAOAPFHCODOMBHJDFFBKIAK(user, target, out Item landed))
            {
                user.CurrentItemId = landed.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
                landed.UserWalksOnFurni(user);
                room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.TriggerWalkOnFurni, new object[] { user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), landed, true });
            }

            room.GetRoomUserManager().DANEIAKCFBGLKMEKBGHMCDGMMJODPEHNHNIG(user, true, null);
        }
    }
}
