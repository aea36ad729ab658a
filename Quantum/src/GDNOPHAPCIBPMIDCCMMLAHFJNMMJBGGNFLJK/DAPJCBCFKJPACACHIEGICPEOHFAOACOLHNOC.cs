/*
 * Configures and runs a room effect that makes a bot in the room say a stored message. The setup
 * method reads the message, shout value and delay from a packet into _stringData and _delay. The
 * trigger method queues the triggering user, then sends at once when the delay is zero or less, or
 * otherwise sets _requested and loads the tick count with the delay. The send method clears
 * _requested and drains the queue, calling SendBotMessage for each entry, which finds the bot and
 * has it speak. _requested ties trigger and send together, so extra triggers during a pending
 * delay only add to the queue.
 */
using GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
	using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
	using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
	using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
	using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

    internal class DAPJCBCFKJPACACHIEGICPEOHFAOACOLHNOC : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
	{
		private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;

		private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;

		/// <summary>
		/// Read and written only through the paired accessor methods; nothing in this class reads
		/// the entries itself.
		/// </summary>
		private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;

		/// <summary>
		/// Holds "botName;message;shout"; SendBotMessage splits it on ';', so the first and last
		/// fields are fixed positions and the message is everything between.
		/// </summary>
		private string _stringData;

		private bool _boolData;

		private string _itemsData;

		/// <summary>
		/// True while a send is pending; the trigger sets it and the send method clears it before
		/// draining the queue, so a second send call with nothing new returns false.
		/// </summary>
		private bool _requested;

		private int _tickCount;

		/// <summary>
		/// Cached id of the bot found by name; -1 forces a fresh name lookup on the next send.
		/// </summary>
		private int _botId;

		/// <summary>
		/// Each trigger adds one entry (a user or null), and each entry later produces at most one
		/// bot message.
		/// </summary>
		private Queue _queue = new Queue();

		private int _delay;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
		{
			return _room;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
		{
			_room = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
		{
			return _item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
		{
			_item = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
		{
			// Returns the same enum member whatever the configuration.
			return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.RollerCycle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
		{
			return _setItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
		{
			_setItems = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
		{
			return _stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
		{
			_stringData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
		{
			return _boolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
		{
			_boolData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
		{
			return _itemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
		{
			_itemsData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
		{
			return _delay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
		{
			_delay = e;
			// Setting the delay also resets the tick count to that delay.
			BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
		{
			return _requested;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e)
		{
			_requested = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
		{
			return _tickCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e)
		{
			_tickCount = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			// The first int is read only to advance the packet and its value is dropped.
			e.PopInt();
			int shout = e.PopInt();
			string message = e.PopString();
			// When this check returns true the method stops before touching any state, so the
			// previous message, bot id and delay stay in force.
			if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().PDFLDDCLPJBNNLPJNANHLPGNBDJBGFIMAJKG(message, null))
			{
				return;
			}
			// Clearing the cache makes the next send look the bot up by the newly stored name.
			_botId = -1;
			// Stored as "part0;message;shout" (the client's tab after the bot's name becomes ';');
			// a ';' inside the message is read back as part of it.
			MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG($"{message.Replace('\t', ';')};{shout}");
			// The next int is skipped; the one after it becomes the delay and the tick count.
			e.PopInt();
			OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(e.PopInt());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			// With no arguments, or a first argument of another type, a null is queued;
			// SendBotMessage then fails only if the message needs a user.
			var user = (Params.Length == 0) ? null : (Params[0] as DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI);
			_queue.Enqueue(user);
			// A delay of zero or less sends immediately instead of waiting.
			if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
			{
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
			}
			else if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
			{
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
			}
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private bool SendBotMessage(object e)
		{
            bool hasUser = e != null && e is DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
            if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
            {
                return false;
            }
            // The message text is every field between the first (the bot's name) and the last
            // (the shout value), so a ';' in the message stays in it.
            string[] fields = NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split(';');
            // For "Bob;hi;there;1" the fields are Bob, hi, there, 1; Join from index 1 with count
            // 2 gives "hi;there", and '<' is then escaped to "&lt;".
            string text = string.Join(";", fields, 1, fields.Length - 2).Replace("<", "&lt;");
            // The shout flag comes only from the last field, whatever the field count.
            bool shout = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.EnumToBool(fields[fields.Length - 1]);
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = null;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI bot = null;
            // Looks up the cached bot id first; the name lookup below runs only when that fails or
            // no id is cached.
            if (_botId > -1)
            {
                GetRoom().GetRoomUserManager().ENCKCCNDBDJLIGNEKFNGMFAMGKDCILDCECLO(_botId, out bot);
            }
            if (bot == null)
            {
                bot = GetRoom().GetRoomUserManager().BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split(';')[0]);
            }
            if (bot == null)
            {
                return false;
            }
            // Caches the found bot's id so later sends skip the name lookup.
            _botId = bot.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.HICMBCEJGILMHIAIJOHKNGLCNHCJFKKMOLAA;
            // When the "%usuario%" placeholder is present, a queued user with a live client is
            // required; without one this message is dropped and false is returned.
            if (NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Contains("%usuario%"))
            {
                if (hasUser)
                {
                    user = e as DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
                }
                if (user == null || user.GetClient() == null)
                {
                    return false;
                }
                text = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().LHLEIBIPOFDEHOAIGNDGCEIOEMNBPAAOEGHO(user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), text);
            }
            else
            {
                // Passes an empty string where the user's value would go when the message has no
                // placeholder.
                text = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().LHLEIBIPOFDEHOAIGNDGCEIOEMNBPAAOEGHO("", text);
            }
            bot.JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(text, shout, bot.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.MDPEEKOKPCPPNMHJNBEDIFBPOCFOMODAIJGA());
            return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
		{
            // Returns false with no room, or when no send is pending.
            if (GetRoom() == null)
            {
                return false;
            }
            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
            {
                return false;
            }
            // The flag is cleared before the empty-queue check, so even an empty drain ends the
            // pending request.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
			if (_queue.Count == 0)
			{
				return false;
			}
			object x = _queue.SyncRoot;
            // Drains under the queue's SyncRoot; each queued entry is sent in trigger order, and a
            // failed send does not stop the loop.
            lock (x)
            {
                while (_queue.Count > 0)
                {
                    object o = _queue.Dequeue();
                    SendBotMessage(o);
                }
            }
			return true;
		}
	}
}
