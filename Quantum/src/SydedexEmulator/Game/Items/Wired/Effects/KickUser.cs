/*
 * Runs a wired effect that queues players and later passes each of them to the room's user
 * manager. FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM reads the configured text into StringData.
 * EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN checks one player, enqueues it, sets Requested and
 * TickCount, and passes the text to the player's client. FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD acts
 * only while Requested is set: it clears the flag and drains the queue. The queue and the
 * Requested flag are the state these two methods share.
 */
using System.Collections;
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;

namespace SydedexEmulator.Game.Items.Wired.Effects
{
    internal class KickUser : EffectBoxBase
    {
        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }
        public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type => HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectKickUser;
        public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }
        public int TickCount { get { return EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII(); } set { BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(value); } }
        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }
        public bool IsCondition => false;
        public bool IsEffect => true;
        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }
        public int Delay { get { return MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO(); } set { OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(value); } }
        public bool Requested { get { return EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA(); } set { AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(value); } }
        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }
        /// <summary>
        /// Non-generic queue of Habbo objects. Only EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN adds to
        /// it, and only FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD takes from it.
        /// </summary>
        private readonly Queue _toKick;

        public KickUser(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectKickUser)
        {
            this.Instance = instance;
            this.Item = item;
            this.SetItems = new ConcurrentDictionary<int, Item>();
            this.Requested = false;
            this.TickCount = 0;
            this._toKick = new Queue();

            if (this.SetItems.Count > 0)
            {
                this.SetItems.Clear();
            }
        }

        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
        {
            // The leading int is read and discarded so the packet is positioned at the string.
            packet.PopInt();
            string message = packet.PopString();
            this.StringData = message;
        }

        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Any call without exactly one argument reports success and queues nothing.
            if (Params.Length != 1)
            {
                return true;
            }

            Habbo player = (Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            // A player already waiting in the queue is not added twice, and its TickCount is left
            // unchanged.
            if (this._toKick.Contains(player))
            {
                return true;
            }

            if (this.Instance.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId()) == null)
            {
                return false;
            }

            // Runs only when AllowStaffKick is off and the player lacks "fuse_ownerpro". In that
            // case a player who has "mod_tool", or whose id equals the room's
            // FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG, gets an exception message and is not queued.
            if (!this.Instance.AllowStaffKick && !player.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("fuse_ownerpro"))
            {
                if (player.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("mod_tool") || this.Instance.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG == player.GetId())
                {
                    player.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Wired Kick Exception: Unkickable Player", 1);
                    return false;
                }
            }

            // The conditional binds looser than +, so this is Length > 1 ? 8 : (2 + Delay). For
            // example, "bye" gives 8. An empty or one-character text with Delay 3 gives 5.
            this.TickCount = this.StringData.Length > 1 ? 8 : 2 + this.Delay;
            this.Requested = true;

            this._toKick.Enqueue(player);
            player.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB(this.StringData, 34);
            return true;
        }

        public override bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            if (this.Instance == null)
            {
                return false;
            }

            if (!this.Requested)
            {
                return false;
            }

            // The flag is cleared before draining, so each request leads to only one drain.
            this.Requested = false;

            lock (this._toKick.SyncRoot)
            {
                while (this._toKick.Count > 0)
                {
                    Habbo player = (Habbo)this._toKick.Dequeue();
                    // A dequeued player is dropped when it is null, when
                    // MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN is false, or when its room is no longer
                    // this instance.
                    if (player == null || !player.MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN() || player.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC() != this.Instance)
                    {
                        continue;
                    }

                    this.Instance.GetRoomUserManager().KGGOPOCEALDGJJILKNFHHJPGMBEHEIHEKOFE(player.GetClient(), true);
                }
            }

            return true;
        }
    }
}
