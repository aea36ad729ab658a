/*
 * Holds a room and an item and, when triggered by a player in that room, queues that player; later
 * it drains the queue. Draining removes each queued player's room user from the room's
 * TeamManager, resets that user's NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL field to its default, and
 * passes 0 to a call on the player. A triggering call drains at once only when the tick counter is
 * zero. Otherwise the queued players wait for a later call to
 * FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD. The delay is read from serialized data and also copied
 * into the tick counter.
 */
namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    internal partial class AAMLFBCNMFFNKBLOCPCLLABDMFHBPBKFOLNI :
        NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA,
        NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
            _room;
        
        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
            _item;

        /// <summary>
        /// Starts as an empty dictionary created in the constructor and can be swapped whole
        /// through its setter.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<int,
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>
            _setItems;

        private string _stringData;
        private bool _boolData;
        /// <summary>
        /// Set when a player is newly enqueued and cleared at the start of a drain, so a drain runs
        /// at most once per batch of enqueued players.
        /// </summary>
        private bool _requested;
        /// <summary>
        /// Reset to the delay whenever the delay is set and whenever a new player is enqueued; a
        /// triggering call drains immediately only while this is zero.
        /// </summary>
        private int _tickCount;
        /// <summary>
        /// Non-generic queue of players waiting to be processed; duplicates are prevented by the
        /// Contains check before enqueueing.
        /// </summary>
        private System.Collections.Queue _queue;
        private int _delay;
        private string _itemsData;

        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
            GetRoom() => _room;

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP
                e) => _room = e;

        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
            NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() => _item;

        public void
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(
                FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF
                    e) => _item = e;

        /// <summary>
        /// Returns the same constant, 44 cast to the enum type, for every instance.
        /// </summary>
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP
            EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() =>
            (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)44;

        public System.Collections.Concurrent.ConcurrentDictionary<int,
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>
            LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() => _setItems;

        public void
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(
                System.Collections.Concurrent.ConcurrentDictionary<int,
                        FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>
                    e) => _setItems = e;

        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() => _stringData;

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) =>
            _stringData = e;

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() => _boolData;

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) => _boolData = e;

        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() => false;

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() => true;

        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() => _delay;

        /// <summary>
        /// Setting the delay also restarts the tick counter at that value, so the two never
        /// disagree right after this call.
        /// </summary>
        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
        {
            _delay = e;
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
        }

        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA() => _requested;

        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e) => _requested = e;

        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() => _tickCount;

        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e) => _tickCount = e;

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() => _itemsData;

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) => _itemsData = e;

        public AAMLFBCNMFFNKBLOCPCLLABDMFHBPBKFOLNI(
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e,
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            InitializeRuntime();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(
                new
                    System.Collections.Concurrent.ConcurrentDictionary
                        <int,
                            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
                                .LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            _queue = new System.Collections.Queue();
            // _delay is still 0 here, so the tick counter starts at 0 and a newly built instance
            // drains on its first trigger until a delay is loaded.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // The first three values are popped and discarded only so the fourth pop lands on the
            // delay; the pops must stay in the order the data was written.
            e.PopInt();
            e.PopInt();
            e.PopString();
            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(e.PopInt());
        }

        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Params[0] must be the player; an empty or null argument list does nothing and
            // reports false.
            if (Params == null || Params.Length == 0)
                return false;

            if (GetRoom() == null)
                return false;

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player =
                (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
            if (player == null)
                return false;

            if (GetRoom().GetGameMap() == null)
                return false;

            // A player already waiting is not queued again and does not restart the countdown; the
            // call then only checks whether a drain is due.
            if (!_queue.Contains(player))
            {
                // Only a player who has a user in this room can be queued; otherwise the call
                // fails without changing any state.
                if (GetRoom().GetRoomUserManager()
                        .LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId()) == null)
                    return false;

                BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
                AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
                _queue.Enqueue(player);
            }

            // With delay 3 the counter is 3 after enqueueing, so this returns true and the player
            // stays queued; with delay 0 the counter is 0 and the requested flag is true, so the
            // queue drains now.
            if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() != 0 || !EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
                return true;

            return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
        }

        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            if (GetRoom() == null)
                return false;

            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
                return false;

            // The flag is cleared before the loop, so another call returns false until a new
            // player is enqueued.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);

            // Every entry is dequeued even when it is then skipped, so players who left the room,
            // have a default field value, or have no TeamManager are dropped rather than retried.
            while (_queue.Count > 0)
            {
                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player =
                    _queue.Dequeue() as PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
                if (player == null)
                    continue;

                FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI
                    user = GetRoom().GetRoomUserManager()
                        .LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId());
                if (user == null)
                    continue;

                if (user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL ==
                    default(EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP))
                    continue;

                EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager
                    service = GetRoom().NHOGKPNPBGIACDFEPBDCPCBANCLIOEPJJJJM();
                if (service == null)
                    continue;

                // The user is removed from the TeamManager while the field still holds its value;
                // only afterwards is the field reset to its default.
                service.RemoveUser(user);
                user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL =
                    default(EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP);
                player.NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
            }

            return true;
        }

        /// <summary>
        /// Called first in the constructor, before the hook and before any field is assigned.
        /// </summary>
        internal static void
            InitializeRuntime() =>
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ
                .JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }
}
