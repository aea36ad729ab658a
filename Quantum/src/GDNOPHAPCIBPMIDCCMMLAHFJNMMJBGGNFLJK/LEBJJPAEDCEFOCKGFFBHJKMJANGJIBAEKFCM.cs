/*
 * Stores settings for one room item (the GetRoom object, the item, an item map, string data, flags
 * and a delay) and applies the number parsed from its string data, as an effect id, to players
 * passed to its trigger method. The loader method reads the delay and string data from a message.
 * The trigger method queues a player, then either runs the apply step at once when the delay is
 * zero or less, or marks a request as pending and loads the tick counter with the delay. The apply
 * step clears the pending flag, checks the effect id, then empties the whole queue under its sync
 * lock.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK {
    class LEBJJPAEDCEFOCKGFFBHJKMJANGJIBAEKFCM : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG {
        
        FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _instance;
        FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
        string _stringData;
        bool _boolData;
        /// <summary>
        /// Set by the trigger method and cleared by the apply step, which does nothing unless it is
        /// set.
        /// </summary>
        bool _requested;
        string _itemsData;
        /// <summary>
        /// Non-generic queue shared by the trigger method, which adds to it, and the apply step,
        /// which empties it, so entries are cast back with "as".
        /// </summary>
        Queue _queue = new Queue();
        int _tickCount;
        int _delay;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() {
			return _instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) {
			_instance = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() {
			return _item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) {
			_item = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() {
			// Always returns the same enum value.
			return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveUserEnable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() {
			return _setItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) {
			_setItems = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() {
			return _stringData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) {
			_stringData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() {
			// Fixed results that do not depend on any field.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() {
			return _boolData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) {
			_boolData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA() {
			return _requested;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e) {
			_requested = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() {
			return _itemsData;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) {
			_itemsData = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() {
			return _delay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e) {
			_delay = e;
			BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() {
			return _tickCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e) {
			_tickCount = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e) {
			// The reads follow the message order: an int is skipped, the string is kept, another
			// int is skipped, and the last int becomes the delay.
			e.PopInt();
			string data = e.PopString();
			e.PopInt();
			OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(e.PopInt());
			MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params) {
			// A wrong argument count returns true without queueing anyone.
			if (Params == null || Params.Length != 1)
				return true;

			// With no string data there is no effect id, but the call still reports true.
			if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
				return true;

			var player = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
			if (player == null || player.GetClient() == null)
				return false;

			// A player already in the queue is not added again but still reaches the delay logic
			// below.
			if (!_queue.Contains(player)) {
				if (GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId()) == null)
					return false;

				_queue.Enqueue(player);
			}

			// With a delay of zero or less, the pending flag is set so the apply step will run,
			// and its result is returned; for example, string data that does not parse gives
			// false.
			if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0) {
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
			}

			// Only the first trigger of a pending cycle reloads the tick count. With a delay of 3
			// and two triggers before the apply step, the count is set to 3 once and both players
			// are queued.
			if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()) {
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
			}

			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD() {
			if (GetRoom() == null || !EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
				return false;

			// The flag is cleared before the queue and id checks, so a failed check still ends the
			// cycle and leaves the queue as it was.
			AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);

			if (_queue.Count == 0)
				return false;

			int effectId;
			if (!int.TryParse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), out effectId))
				return false;

			// If this check on the id returns true, the apply step stops and the queue is kept.
			if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BHBFDIDEMJDFDIDPDMGFMDGDOMGHLOLCLLPD().IGFOBCLMAEBAHJPAPPEHIFPDFDAOABCKMFCC(effectId))
				return false;

			// Every dequeued entry is removed, even one that is then skipped.
			lock (_queue.SyncRoot) {
				while (_queue.Count > 0) {
					var player = _queue.Dequeue() as PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
					if (player == null)
						continue;

					// This lookup uses a different accessor from the GetId call used when the
					// player was queued.
					if (GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL()) == null)
						continue;

					var client = player.GetClient();
					if (client == null)
						continue;

					var habbo = client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
					if (habbo == null)
						continue;

					habbo.NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(effectId);
				}
			}

			// Returns true even if every queued entry was skipped.
			return true;
		}
    }
}
