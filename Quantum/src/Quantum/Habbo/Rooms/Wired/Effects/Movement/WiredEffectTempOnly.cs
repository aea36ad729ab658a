/*
 * Freezes room users when this wired effect box runs, and releases them when the parameterless
 * override is called. The params method takes one user and finds their room user. If that user is
 * not already flagged, it sets the flags, sends a "wired_freeze" bubble, saves the current effect
 * and applies effect 12. The user is then queued and Requested is raised. The parameterless
 * override does nothing until Requested is set, then drains the queue, restoring each saved effect
 * and reversing the flags.
 */
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using System.Collections;
using System.Collections.Concurrent;
using Interaction = NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomItem = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using User = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;

namespace Quantum.Habbo.Rooms.Wired.Effects.Movement {
    partial class WiredEffectTempOnly : EffectBoxBase
    {
        /// <summary>
        /// Backing value for TickCount, which its setter keeps equal to Delay.
        /// </summary>
        private int _tickCount;
        /// <summary>
        /// Non-generic queue of room users waiting to be restored: the params method fills it and
        /// the parameterless override empties all of it.
        /// </summary>
        private Queue _queue;

        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }
        public RoomItem Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }
        public Interaction Type => Interaction.EffectTempOnly;

        public ConcurrentDictionary<int, RoomItem> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }
        public int Delay { get { return MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO(); } set { OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(value); } }
        public int TickCount {
            get { return _tickCount; }
            // Also writes Delay, so the constructor's value of 4 sets both.
            set {
                _tickCount = value;
                Delay = value;
            }
        }
        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }
        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }
        public bool IsTrigger => false;
        public bool IsEffect => true;
        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }
        public bool Requested { get { return EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA(); } set { AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(value); } }

        public WiredEffectTempOnly(Room instance, RoomItem item) : base(instance, item, Interaction.EffectTempOnly) {
            InitWiredEffect(this);
            Instance = instance;
            Item = item;

            // Starts empty, and nothing in this class adds to it.
            SetItems = new ConcurrentDictionary<int, RoomItem>();
            TickCount = 4;
            _queue = new Queue();
        }

        /// <summary>
        /// Ignores the packet, so no client data configures this box.
        /// </summary>
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet) { }

        /// <summary>
        /// Returns false and queues nothing unless exactly one argument is passed, it is not null
        /// and the room has a matching room user. A non-User argument makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params) {
            if (Params.Length != 1) {
                return false;
            }
            User player = (User)Params[0];
            if (player == null) {
                return false;
            }
            RoomUser user = Instance.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetHabboId(player));
            if (user == null) {
                return false;
            }
            // A user already in the queue is not added twice, and Delay and Requested keep their
            // current values.
            if (_queue.Contains(user)) {
                return true;
            }
            // If the flag is already set, the freeze steps are skipped but the user is still
            // queued, so the drain still clears the flag and reapplies their LastEffect.
            if (!user.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG) {
                user.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG = true;
                user.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = false;
                user.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("mv");
                user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                user.GetClient()?.SendPacket(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("wired_freeze", "¡Has sido congelado por un Wired!", "BUBBLE", "", ""));
                // Saved before effect 12 is applied. In the other order, 12 would be stored and
                // the drain would reapply it.
                user.LastEffect = GetCurrentEffect(user);
                user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(12);
            }
            _queue.Enqueue(user);
            // Every newly queued user sets Delay back to 4.
            Delay = 4;
            Requested = true;
            return true;
        }

        public override bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD() {
            if (Instance == null) {
                return false;
            }
            if (!Requested) {
                return false;
            }
            // Cleared before draining, so a second call with no new request returns false.
            Requested = false;

            // Restores all queued users in one pass, whenever each one was added.
            while (_queue.Count > 0) {
                object IObject = _queue.Dequeue();

                // Entries that are null or not RoomUser are dropped without being restored.
                if (IObject == null || !(IObject is RoomUser)) {
                    continue;
                }

                var m = (RoomUser)IObject;
                // Restores the saved effect, then resets it to 0 so a stale value is not
                // reapplied, and lets the user walk again.
                m.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(m.LastEffect);
                m.LastEffect = 0;
                m.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG = false;
                m.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK = true;
            }

            return true;
        }

        /// <summary>
        /// Throws InvalidCastException if the argument is not a User.
        /// </summary>
        internal static int GetHabboId(object e) {
            return ((User)e).GetId();
        }

        internal static int GetCurrentEffect(object e) {
            return ((RoomUser)e).JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC();
        }
    }
}
