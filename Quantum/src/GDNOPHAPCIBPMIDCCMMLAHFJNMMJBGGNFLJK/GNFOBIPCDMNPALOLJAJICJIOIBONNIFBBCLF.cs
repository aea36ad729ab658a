/*
 * Stores a chat message set up from a packet (a name, text and mode packed into one ';'-separated
 * payload) and sends it to users who trigger it, as chat or whisper attributed to the named room
 * user. The packet handler stores the payload and a delay. The trigger method queues the
 * triggering user. With a delay of zero or less it flushes at once; otherwise it sets the pending
 * flag and loads the tick counter from the delay. The flush method clears the flag and drains the
 * queue under its sync root, sending one message per item.
 */
#region

using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Threading;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
#endregion

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    internal class GNFOBIPCDMNPALOLJAJICJIOIBONNIFBBCLF : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP game;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF room;
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> rooms;
        /// <summary>
        /// Packed as name;text;mode by the packet handler. When null or empty, SendMessage sends
        /// nothing.
        /// </summary>
        private string payload;
        private bool active;
        private string extraData;
        /// <summary>
        /// True while a trigger waits to be flushed. A further trigger while it is set only adds to
        /// the queue and does not reload the tick counter.
        /// </summary>
        private bool pending;
        /// <summary>
        /// Loaded from the delay by the delay setter and by each trigger that starts a new wait.
        /// </summary>
        private int ticksLeft;
        /// <summary>
        /// -1 means no cached target. After a successful send it holds the resolved user's id, so
        /// later sends look up by id before falling back to the name. Each new configuration resets
        /// it.
        /// </summary>
        private int targetId;
        /// <summary>
        /// Holds triggering users, or null when a trigger had no usable argument, until the next
        /// flush.
        /// </summary>
        private Queue queue = new Queue();
        private int delay;
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return game;
        }

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
        {
            game = value;
        }

        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return room;
        }

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
        {
            room = value;
        }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP .AKIGKIBLNGGPKGAPMLOFDAPJGCEAIMCDFD;
        }

        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return rooms;
        }

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
        {
            rooms = value;
        }

        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return payload;
        }

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
        {
            payload = value;
        }

        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return true;
        }

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return active;
        }

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
        {
            active = value;
        }

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return extraData;
        }

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
        {
            extraData = value;
        }

        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
        {
            return delay;
        }

        /// <summary>
        /// Setting the delay also resets the tick counter to the same value.
        /// </summary>
        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int value)
        {
            delay = value;
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(value);
        }

        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
        {
            return pending;
        }

        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool value)
        {
            pending = value;
        }

        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
        {
            return ticksLeft;
        }

        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int value)
        {
            ticksLeft = value;
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The first int is read and discarded so the reads that follow line up.
            packet.PopInt();
            int mode = ReadInt((object)packet);
            string text = packet.PopString();
            // If the word filter check on the text returns true, the packet is ignored and the
            // previous configuration stays.
            if (((JNNDAIFNJLKFCIJGGEACJMJFGNMBDOMEBPEG.DMGPIIHCDBPAEOECBKCFHHELAHNONMJBJMJB)GetWordFilter((object)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE())).PDFLDDCLPJBNNLPJNANHLPGNBDJBGFIMAJKG(text, null))
                return;

            // The cached target is dropped because the new text may name someone else.
            targetId = -1;
            // Tabs become ';' and the mode is appended. For example, text "Bob\tHi" with mode 1 is
            // stored as "Bob;Hi;1".
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG((string)Concat(ReplaceChar((object)text, '\t', ';'), (object)";", (object)mode));
            // This int is discarded; only the next one is used.
            ReadInt((object)packet);
            // The last int becomes the delay, which also reloads the tick counter.
            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(ReadInt((object)packet));
        }

        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Only the first argument is used. A missing or wrong-typed argument enqueues null,
            // which SendMessage later rejects.
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI item = null;
            if (Params.Length != 0)
                item = Params[0] as PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;

            queue.Enqueue(item);

            // A delay of zero or less sends immediately, so pending is set first because the flush
            // refuses to run without it.
            if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
            {
                AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
                FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
                return true;
            }

            // A wait is already running, so this item goes out with the rest of the queue.
            if (EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
                return true;

            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
            return true;
        }

        private bool SendMessage(object item)
        {
            if (item == null)
                return false;

            if (!(item is PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI))
                return false;

            if (IsEmpty((object)NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
                return false;

            // The stored payload has the form "name;text;mode" (the client's tab between the bot's
            // name and the text turned into ';'): the name is the first field, the mode the last,
            // and the text all between, so a ';' in the text stays in it.
            string[] fields = (string[])Split((object)NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), (object)new char[] { ';' });
            // The message is every field between the first and the last, with '<' escaped. For
            // example, "Bob;Hi;there;1" splits into four fields and gives "Hi;there". A payload of
            // "Hi;1" has two fields and gives an empty message.
            string message = (string)ReplaceText((object)string.Join(";", fields, 1, fields.Length - 2), (object)"<", (object)"&lt;");
            // The last field is the mode, which EnumToBool turns into the whisper flag.
            bool whisper = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.EnumToBool(fields[fields.Length - 1]);
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI context = item as PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI target = null;

            // The cached id is tried first through the room's user manager.
            if (targetId > -1)
                ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetClientManager((object)GetRoom())).ENCKCCNDBDJLIGNEKFNGMFAMGKDCILDCECLO(targetId, out target);

            // Falls back to a name lookup using the payload's first field.
            if (target == null)
                target = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetClientByName((object)GetRoom().GetRoomUserManager(), ((object[])Split((object)NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), (object)new char[] { ';' }))[0]);

            if (target == null)
                return false;

            if (context.GetClient() == null)
                return false;

            // The id is cached so later sends find the same user by id.
            targetId = target.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.HICMBCEJGILMHIAIJOHKNGLCNHCJFKKMOLAA;
            // The room's chat filter processes the text, given the triggering user's name.
            message = ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetChatFilter((object)GetRoom())).LHLEIBIPOFDEHOAIGNDGCEIOEMNBPAAOEGHO((string)GetName((object)context), message);

            // Both branches send only to the triggering user's own client. The composers carry the
            // target's field, the filtered message, 0 and 2; the whisper flag only picks the
            // composer type.
            if (!whisper)
                Send((object)context.GetClient(), (object)new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(target.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, message, 0, 2));
            else
                ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetSession((object)context)).SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(target.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, message, 0, 2));

            return true;
        }

        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            // Without a room, nothing is sent and the pending flag and queue are left as they are.
            if (GetRoom() == null)
                return false;

            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
                return false;

            // The flag is cleared before the empty-queue check, so even an empty flush ends the
            // wait.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
            if (GetCount((object)queue) == 0)
                return false;

            // The queue is drained under its SyncRoot monitor so other code locking the same root
            // cannot interleave.
            object syncRoot = GetSyncRoot((object)queue);
            bool lockTaken = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockTaken);
                while (queue.Count > 0)
                {
                    object item = queue.Dequeue();
                    // Each item is sent at most once. SendMessage's result is ignored, so rejected
                    // items are dropped.
                    SendMessage(item);
                }
            }
            finally
            {
                if (lockTaken)
                    ExitLock(syncRoot);
            }

            // True means the queue held items when checked, not that any message was sent.
            return true;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Casts to the packet type and pops the next int, advancing the read position.
        /// </summary>
        internal static int ReadInt(object packet)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }

        /// <summary>
        /// Returns the word filter object from the given source; the packet handler casts it before
        /// the check.
        /// </summary>
        internal static object GetWordFilter(object source)
        {
            return ((LLAKMEIMDHHGCEGIOFOBAKLGOHJAJKALAIKM.IJPHEHGPGAEMCEPHBCGOOJEIDFFALCHAJJOP)source).GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN();
        }

        /// <summary>
        /// Replaces every occurrence of the character.
        /// </summary>
        internal static object ReplaceChar(object text, char oldChar, char newChar)
        {
            return ((string)text).Replace(oldChar, newChar);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty.
        /// </summary>
        internal static object Concat(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        internal static bool IsEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Consecutive separators yield empty fields, which count in the field arithmetic above.
        /// </summary>
        internal static object Split(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Returns the room's user manager, used for the id lookup.
        /// </summary>
        internal static object GetClientManager(object source)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)source).GetRoomUserManager();
        }

        /// <summary>
        /// Finds a room client by name through the given manager; null means not found.
        /// </summary>
        internal static object GetClientByName(object manager, object name)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)manager).BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK((string)name);
        }

        /// <summary>
        /// Returns the room's chat filter used before sending.
        /// </summary>
        internal static object GetChatFilter(object source)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)source).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
        }

        /// <summary>
        /// Supplies the name passed to the chat filter.
        /// </summary>
        internal static object GetName(object context)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)context).NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
        }

        /// <summary>
        /// Returns the same client that SendMessage checks for null.
        /// </summary>
        internal static object GetSession(object context)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)context).GetClient();
        }

        /// <summary>
        /// Casts both arguments to the client and composer types before sending.
        /// </summary>
        internal static void Send(object session, object composer)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        /// <summary>
        /// Read without the lock, so the flush rechecks Count inside the locked loop.
        /// </summary>
        internal static int GetCount(object items)
        {
            return ((Queue)items).Count;
        }

        internal static object GetSyncRoot(object items)
        {
            return ((Queue)items).SyncRoot;
        }

        /// <summary>
        /// Called only when Monitor.Enter reported the lock as taken.
        /// </summary>
        internal static void ExitLock(object syncRoot)
        {
            Monitor.Exit(syncRoot);
        }

    }
}
