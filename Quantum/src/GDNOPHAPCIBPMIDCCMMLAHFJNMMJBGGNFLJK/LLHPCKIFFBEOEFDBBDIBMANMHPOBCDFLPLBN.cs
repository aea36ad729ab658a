/*
 * Holds a room message and a queue of players, then sends that message to each queued player's own
 * client, either at once or after a delay. A packet sets it up. A message that passes a filter is
 * stored with "<" escaped, and the packet's delay becomes both the delay and the tick count. Each
 * trigger queues a player once and either flushes at once (delay of 0 or less) or marks a send as
 * pending and reloads the tick count. The flush clears the pending flag, drains the queue and
 * sends each remaining player the message after room processing.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    internal partial class LLHPCKIFFBEOEFDBBDIBMANMHPOBCDFLPLBN : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        /// <summary>
        /// The room this instance belongs to; the trigger and the flush look players up through its
        /// user manager, and the flush returns false when it is null.
        /// </summary>
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _instance;

        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;

        /// <summary>
        /// Starts empty in the constructor, and nothing in this class adds entries to it.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;

        /// <summary>
        /// The message, already with "&lt;" escaped; while it is null or empty the trigger does
        /// nothing and returns true.
        /// </summary>
        private string _stringData;

        private bool _boolData;

        /// <summary>
        /// Pending-send flag: the trigger sets it and the flush clears it before draining, so a
        /// flush with no prior trigger returns false.
        /// </summary>
        private bool _requested;

        private string _itemsData;

        /// <summary>
        /// Non-generic queue of players waiting for the message; a player sits in it at most once
        /// until a flush removes them.
        /// </summary>
        private Queue _queue;

        /// <summary>
        /// Counter reloaded from the delay when the delay is set and when a new send becomes
        /// pending.
        /// </summary>
        private int _tickCount;

        private int _delay;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return _instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
        {
            _instance = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return _item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
        {
            _item = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            // Returns the same constant for every instance, regardless of any field.
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.OMILFEAEIEEJNOHMCLBGAOFAMMDJJCACALOD;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return _setItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
        {
            _setItems = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return _stringData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
        {
            _stringData = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return _boolData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
        {
            _boolData = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
        {
            return _requested;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool value)
        {
            _requested = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return _itemsData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
        {
            _itemsData = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
        {
            return _delay;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int value)
        {
            _delay = value;
            // Setting the delay also resets the tick count to the same value, so a configured
            // delay of 5 leaves the counter at 5.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
        {
            return _tickCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int value)
        {
            _tickCount = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LLHPCKIFFBEOEFDBBDIBMANMHPOBCDFLPLBN(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(instance);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
            // Each instance gets its own empty map and queue. The delay keeps its default of 0
            // until configured, so until then every trigger flushes at once.
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(0);
            _queue = new Queue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // Packet fields are read in a fixed order: a discarded int, the message, another
            // discarded int, then the delay.
            packet.PopInt();
            string message = packet.PopString();
            packet.PopInt();

            // If the filter returns true, the method returns before reading the delay, so the
            // previous message and delay stay unchanged.
            if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().PDFLDDCLPJBNNLPJNANHLPGNBDJBGFIMAJKG(message, null))
            {
                return;
            }

            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(packet.PopInt());
            // Only "<" is escaped, so "<b>hi" is stored as "&lt;b>hi".
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(message.Replace("<", "&lt;"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Exactly one argument, the player, is expected; any other count is ignored and
            // reported as true.
            if (Params.Length != 1)
            {
                return true;
            }

            if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
            {
                return true;
            }

            // This direct cast throws if the argument is not of this player type; a null argument
            // passes and yields false.
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
            if (player == null)
            {
                return false;
            }

            if (player.GetClient() == null)
            {
                return false;
            }

            // Contains compares by Equals, so a waiting player is not queued twice and is not
            // re-checked. A new player must be found in the room by id, or the trigger returns
            // false.
            if (!_queue.Contains(player))
            {
                if (GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId()) == null)
                {
                    return false;
                }
                _queue.Enqueue(player);
            }

            // With a delay of 0 or less the request is marked and flushed immediately, and the
            // flush's result is returned.
            if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
            {
                AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
                return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
            }

            // Only a trigger made while nothing is pending reloads the counter. With delay 3, a
            // second trigger during the wait leaves the count as it is.
            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
            {
                AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
                BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            if (GetRoom() == null)
            {
                return false;
            }

            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
            {
                return false;
            }

            // The flag is cleared before the empty-queue check, so a request with nobody queued is
            // still used up.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);

            if (_queue.Count == 0)
            {
                return false;
            }

            lock (_queue.SyncRoot)
            {
                while (_queue.Count > 0)
                {
                    // The "as" cast turns a non-player entry into null, which is skipped.
                    DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = _queue.Dequeue() as DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
                    if (player == null)
                    {
                        continue;
                    }

                    // Players no longer in the room, or without a client, are dropped from the
                    // queue and get nothing. This lookup uses a different player accessor than the
                    // trigger's GetId.
                    BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
                    if (user == null)
                    {
                        continue;
                    }

                    if (player.GetClient() == null)
                    {
                        continue;
                    }

                    string message = NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN();
                    // Each send passes the stored message and the player's value through a room
                    // component, so each player can get different text; the stored message is not
                    // changed.
                    message = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().LHLEIBIPOFDEHOAIGNDGCEIOEMNBPAAOEGHO(player.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), message);
                    // Sends the processed message to that player's client only, tagged with the
                    // room user's value.
                    player.GetClient().SendMessage(new LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, message, 0, 34));
                }
            }

            // Returns true once the queue was non-empty at the start, even if every entry was
            // skipped.
            return true;
        }
    }
}
