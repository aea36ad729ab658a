/*
 * Configures a room item with a text value and a delay read from a packet. When a player triggers
 * it, the player is queued, and later each queued player's room user is passed that text parsed as
 * an integer. The trigger method adds the player once; it either runs the execution at once when
 * the delay is zero or less, or sets a pending flag and resets the tick counter to the delay. The
 * pending flag links the two paths: execution does nothing unless the flag is set, and it clears
 * the flag before draining the queue. The packet reader has to run first, because an empty text
 * value makes triggering a no-op and a non-numeric one makes execution fail.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK {
	internal class IFFFEKJBMDAIICFPIKIIDDBEBABBDGGMHJPD : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG {
		private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance;
		private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;
		private System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;
		private string stringData;
		private bool boolData;
		/// <summary>
		/// Pending-execution flag: the trigger method sets it and the execution method checks it,
		/// then clears it.
		/// </summary>
		private bool requested;
		private string itemsData;
		/// <summary>
		/// Players waiting for the next execution; it is non-generic, so the drain loop type-checks
		/// every entry before using it.
		/// </summary>
		private System.Collections.Queue queue = new System.Collections.Queue();
		/// <summary>
		/// Countdown value that is set equal to the delay whenever the delay changes or a delayed
		/// trigger starts.
		/// </summary>
		private int tickCount;
		private int delay;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() {
            return instance;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) {
            instance = e;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() {
            return item;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) {
            item = e;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() {
            return (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)48;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() {
            return setItems;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) {
            setItems = e;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() {
            return stringData;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) {
            stringData = e;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() {
            return false;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() {
            return true;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() {
            return boolData;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) {
            boolData = e;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA() {
            return requested;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e) {
            requested = e;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() {
            return itemsData;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) {
            itemsData = e;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() {
            return delay;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e) {
            // Setting the delay also resets the tick counter to the same value, so a reconfigured
            // item starts counting from the new delay.
            delay = e;
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() {
            return tickCount;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e) {
            tickCount = e;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e) {
			// The pops must follow the packet's field order: a skipped int, the text value,
			// another skipped int, then the delay.
			e.PopInt();
			string data = e.PopString();
			e.PopInt();
			OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(e.PopInt());
			// The text is stored only after the delay, so both come from the same packet before
			// any trigger can read them.
			MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(data);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params) {
			// Malformed or missing arguments, or an unconfigured text value, end the trigger
			// quietly with true rather than reporting failure.
			if (Params == null) {
				return true;
			}
			if (Params.Length != 1) {
				return true;
			}
			if (string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN())) {
				return true;
			}
			// The single argument is cast directly, so anything that is neither a player nor null
			// makes the cast throw.
			PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
			if (player == null || player.GetClient() == null) {
				return false;
			}
			// A player already queued is not added again, so repeated triggers before execution
			// give that player one entry.
			if (!queue.Contains(player)) {
				// A player with no user in this room is refused with false and never queued.
				if (GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId()) == null) {
					return false;
				}
				queue.Enqueue(player);
			}
			// Zero or negative delay: the flag is set only so the execution method's flag check
			// passes, and its result is returned directly.
			if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0) {
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
			}
			// With a positive delay, only the first trigger of a waiting period resets the
			// counter; later triggers while the flag is set leave the countdown running.
			if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()) {
				AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
			}
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD() {
			if (GetRoom() == null) {
				return false;
			}
			// Without a pending request nothing happens, which keeps one trigger from causing more
			// than one execution.
			if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()) {
				return false;
			}
			// The flag is cleared before the queue and number checks, so a failed run still needs
			// a new trigger.
			AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
			if (queue.Count == 0) {
				return false;
			}
			int value;
			// If the text is not an integer, the method returns false and the queued players stay
			// in the queue for a later run.
			if (!int.TryParse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), out value)) {
				return false;
			}
			lock (queue.SyncRoot) {
				// Example: text "5" with two queued players who are both in the room gives each of
				// their users 5, leaves the queue empty, and returns true.
				while (queue.Count > 0) {
					object entry = queue.Dequeue();
					if (!(entry is PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)) {
						continue;
					}
					PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI player = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)entry;
					FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId());
					if (user == null) {
						// A player who left the room after being queued is dropped without effect.
						continue;
					}
					user.CKCNIPAJLFHKOOIILMPJINBPMNCJDICDMLFG(value);
				}
			}
			return true;
		}
	}
}
