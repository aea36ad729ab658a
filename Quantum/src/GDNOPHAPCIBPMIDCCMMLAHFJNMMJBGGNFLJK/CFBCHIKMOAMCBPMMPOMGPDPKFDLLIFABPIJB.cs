/*
 * Holds the settings of an effect that reports itself as EffectGiveScore: a room, a user, a delay
 * and a pair of numbers kept as "x;y" text. Items passed to the params-taking method are queued
 * and the request flag is raised. If the delay is zero or less, the queue is drained at once;
 * otherwise it waits for a later call to the drain method. Draining skips items from other rooms
 * and hands each remaining item to ProcessComponentHolder. That method multiplies the stored pair
 * and passes the product to one of two calls on the room's game object.
 */
using System.Collections;
using System.Collections.Concurrent;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    internal partial class CFBCHIKMOAMCBPMMPOMGPDPKFDLLIFABPIJB : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        /// <summary>
        /// Starts empty in the constructor and is only read or replaced through its getter and
        /// setter here.
        /// </summary>
        private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
        /// <summary>
        /// Holds the two numbers read by the settings reader as "x;y"; ProcessComponentHolder
        /// multiplies them.
        /// </summary>
        private string _stringData;
        private bool _boolData;
        /// <summary>
        /// Raised when an item is queued and cleared at the start of each drain, so a second drain
        /// call with nothing new requested returns false.
        /// </summary>
        private bool _requested;
        /// <summary>
        /// Reset to the delay whenever the delay is set or an item is queued with a positive delay.
        /// </summary>
        private int _tickCount;
        private string _itemsData;
        /// <summary>
        /// Untyped queue of room items; the drain method casts each entry back to the room item
        /// type.
        /// </summary>
        private Queue _queue;
        private int _delay;

        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return _room;
        }

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            _room = room;
        }

        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return _item;
        }

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            _item = item;
        }

        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveScore;
        }

        public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return _setItems;
        }

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems)
        {
            _setItems = setItems;
        }

        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return _stringData;
        }

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string stringData)
        {
            _stringData = stringData;
        }

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return _boolData;
        }

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool boolData)
        {
            _boolData = boolData;
        }

        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return true;
        }

        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
        {
            return _delay;
        }

        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int delay)
        {
            // Setting the delay also restarts the tick counter at the same value, so the two start
            // out equal.
            _delay = delay;
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(delay);
        }

        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
        {
            return _requested;
        }

        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool requested)
        {
            _requested = requested;
        }

        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
        {
            return _tickCount;
        }

        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int tickCount)
        {
            _tickCount = tickCount;
        }

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return _itemsData;
        }

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string itemsData)
        {
            _itemsData = itemsData;
        }

        public CFBCHIKMOAMCBPMMPOMGPDPKFDLLIFABPIJB(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP roomEvent, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF roomUser)
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            // The user's method is called with true and false before any of this object's fields
            // are set.
            roomUser.GFMHGNKLIJHCIIFNOKBPBDCHNNJJALPHPEBP(true, false);
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(roomEvent);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(roomUser);
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            _queue = new Queue();
            // Here _delay still has its default of 0, so the tick counter also starts at 0 until a
            // delay is read.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM reader)
        {
            // Fields are read in a fixed order, so each discarded pop must stay in place to keep
            // x, y and the delay aligned.
            reader.PopInt();
            int x = reader.PopInt();
            int y = reader.PopInt();
            reader.PopString();
            reader.PopInt();
            int delay = reader.PopInt();

            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(delay);
            // For x = 3 and y = 4 the stored text is "3;4", which later gives a target value of
            // 12.
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(x + ";" + y);
        }

        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            // Returns false without touching the queue when nothing has been requested since the
            // last drain.
            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
            {
                return false;
            }

            // The flag is cleared before the loop, so items queued while processing runs raise it
            // again for the next drain.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);

            while (_queue.Count > 0)
            {
                PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI queueItem = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)_queue.Dequeue();
                if (queueItem == null)
                {
                    continue;
                }

                // This is a reference comparison, so only items whose room is the very room object
                // stored here are processed; the rest are dropped from the queue.
                if ((object)queueItem.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC() != (object)GetRoom())
                {
                    continue;
                }

                // Every item is processed with the user given to the constructor, not a user taken
                // from the item.
                ProcessComponentHolder(queueItem, NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
            }

            return true;
        }

        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Only Params[0] is used; any further arguments are ignored.
            if (Params == null || Params.Length == 0)
            {
                return false;
            }

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI roomItem = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
            if (roomItem == null)
            {
                return false;
            }

            _queue.Enqueue(roomItem);

            // With a delay of zero or less, the item is handled at once and the drain result is
            // returned, which is true because the flag was just raised.
            if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
            {
                AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
                return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
            }

            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
            // With a positive delay, the item stays queued and the tick counter restarts, so a
            // burst of items pushes the countdown back each time.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
            return true;
        }

        private void ProcessComponentHolder(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI roomItem, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF roomUser)
        {
            // Looks up an entry by the item's id in the room's user manager and treats it as the
            // behaviour object; if nothing is found, processing stops.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI behaviorCode = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomItem.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC()).GetRoomUserManager()).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(roomItem.GetId());
            if (behaviorCode == null)
            {
                return;
            }

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP defaultToken = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)roomItem.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (defaultToken == null)
            {
                return;
            }

            // Without the room's game object there is nothing to score against, so processing
            // stops.
            if ((object)defaultToken.GLCDAIBHJFNMIHAOFKPFLBBJONPOPOLIFMJJ() == null)
            {
                return;
            }

            // A true result from the behaviour object's check also ends processing without a score
            // call.
            if (behaviorCode.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
            {
                return;
            }

            if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
            {
                // An unset pair falls back to "1;1", so the target value becomes 1.
                MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG("1;1");
            }

            // The stored text is split and parsed on every call; "5;2" gives 5 * 2 = 10.
            int targetValue = int.Parse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split(';')[0]) * int.Parse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split(';')[1]);

            MIBBNLFDBEDNLNOLCAEJGDDAPFEAOBGKDPLF.LGMHBILCDCBGJJNLHNEFEJOHFFHBDGBKPMNC game = (MIBBNLFDBEDNLNOLCAEJGDDAPFEAOBGKDPLF.LGMHBILCDCBGJJNLHNEFEJOHFFHBDGBKPMNC)(object)defaultToken.GLCDAIBHJFNMIHAOFKPFLBBJONPOPOLIFMJJ();

            // Which of the two game calls receives the behaviour object and the target value
            // depends on whether the game's lookup by the item's id returns an entry.
            if (defaultToken.GLCDAIBHJFNMIHAOFKPFLBBJONPOPOLIFMJJ().PHIGIKMHMFEFAJBEKGBMMLONPHPDDNHPKKNJ(roomItem.GetId()) != null)
            {
                game.KIAANMJMDPHGBGDDOLAICCNBNEIKKIFAMNKH(behaviorCode, targetValue);
            }
            else
            {
                game.MAIJOCLBOGOCBAOKFDHJAFGMJHMOKPHDCOLF(behaviorCode, targetValue);
            }
        }
    }
}
