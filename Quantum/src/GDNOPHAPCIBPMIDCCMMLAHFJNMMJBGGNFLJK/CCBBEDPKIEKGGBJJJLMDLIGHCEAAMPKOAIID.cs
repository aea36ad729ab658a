/*
 * Stores the settings of one room item that puts room users into a team and gives each a matching
 * effect, and carries out that assignment. A trigger call with a user queues that user once,
 * resets the tick counter to the delay and marks a request as pending. If the counter is already
 * zero, the queue is drained at once. Otherwise the drain waits for a later call of the drain
 * method, and the pending flag stays set until then. Draining parses the team value from the
 * string data, moves each user still in the room into that team and applies an effect derived from
 * it. The loader fills the team value and the delay from a reader that yields ints and strings in
 * a fixed order.
 */
using GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK;

using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    internal partial class CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        /// <summary>
        /// Every trigger and drain returns false while this is null.
        /// </summary>
        FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        /// <summary>
        /// Created empty in the constructor; this class does nothing else with it beyond the
        /// accessors.
        /// </summary>
        ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
        /// <summary>
        /// Team value kept as decimal text. The drain parses it with int.Parse, so it must hold an
        /// integer. The trigger writes "1" when it is empty.
        /// </summary>
        string _stringData;
        bool _boolData;
        /// <summary>
        /// Set when a user is queued and cleared at the start of a drain; a drain only runs while
        /// it is true.
        /// </summary>
        bool _requested;
        /// <summary>
        /// Reset to the delay on each new enqueue; the trigger drains at once only when it is zero.
        /// </summary>
        int _tickCount;
        /// <summary>
        /// Non-generic queue of users waiting for assignment. Its Contains check keeps the same
        /// user object from being queued twice before a drain.
        /// </summary>
        Queue _queue;
        int _delay;
        string _itemsData;


        [MethodImpl(MethodImplOptions.NoInlining)]
		public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() { return this._room; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) { this._room = e; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() { return this._item; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) { this._item = e; }

        /// <summary>
        /// Reports the fixed kind EffectJoinTeam for every instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() { return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectJoinTeam; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() { return this._setItems; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) { this._setItems = e; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() { return this._stringData; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) { this._stringData = e; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() { return this._boolData; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) { this._boolData = e; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() { return false; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() { return true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() { return this._delay; }

        /// <summary>
        /// Setting the delay also copies it into the tick counter, so a new delay restarts any
        /// countdown in progress.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e) {
            this._delay = e;
            this.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA() { return this._requested; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e) { this._requested = e; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() { return this._tickCount; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e) { this._tickCount = e; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() { return this._itemsData; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) { this._itemsData = e; }


        /// <summary>
        /// Because IsActive returns true, the runtime setup and the hook run first; then room and
        /// item are stored and an empty dictionary and queue are created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
		{
			if(CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.IsActive())
			{
				CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.InitializeRuntime();
				CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			}
			this.KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
			this.BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
			this.FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new System.Collections.Concurrent.ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
			this._queue = new Queue();
			// _delay still holds its default 0 here, so the counter starts at 0 and a first
			// trigger drains at once unless a delay is loaded later.
			this.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(this.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
		}

        /// <summary>
        /// Reads five values in order and keeps only the second (the team value) and the fifth (the
        /// delay); the other pops only advance the reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
		{
			e.PopInt();
			int n = CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.ReadInt(e);
			e.PopInt();
			e.PopString();
			// Goes through the delay setter, which also copies the value into the tick counter.
			this.OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(e.PopInt());
			// Stored as text, so a read value of 2 becomes "2", which the drain later parses back.
			this.MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(n.ToString());
		}

        /// <summary>
        /// Returns false when there are no arguments, no room, a null first argument or no game
        /// map. The first argument must cast to the user type, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
		{
			if (Params == null)
			{
				return false;
			}

			if (Params.Length == 0)
			{
				return false;
			}

			if (this.GetRoom() == null)
			{
				return false;
			}

			PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI g = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
			if (g == null) { return false; }
			if (CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.GetRoomComponent(this.GetRoom()) == null) { return false; }
			// Defaulting to "1" keeps the int.Parse in the drain from failing on an empty value.
			if (string.IsNullOrEmpty(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
			{
				this.MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG("1");
			}

			// A user who is already waiting is not queued again and does not reset the counter.
			if (this._queue.Contains(g) == false)
			{
				// If the user is not found in the room, the whole call returns false and the queue
				// is left unchanged.
				if (this.GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(g.GetId()) == null) { return false; }
				this.BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(this.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
				this.AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
				CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.Enqueue(this._queue, g);
			}

			// With a nonzero counter, or with nothing pending, the call reports success but leaves
			// the queue for a later drain.
			if (this.MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() != 0 || !this.EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
			{
				return true;
			}

			return this.FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
		}

        /// <summary>
        /// Returns false only when there is no room or no pending request. Otherwise it empties the
        /// whole queue and returns true, even if no user was moved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
		{
			if ((this.GetRoom() == null) || !this.EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
			{
				return false;
			}

			// The flag is cleared before the loop, so a second drain with no new enqueue returns
			// false and does nothing.
			this.AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
			while (this._queue.Count > 0)
			{
				object gs = CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.Dequeue(this._queue);
				// Each entry is removed before it is checked. A user who has left the room, or who
				// is reached while there is no team manager, is dropped rather than kept for
				// later.
				if (gs is PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI s)
				{
					FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI ss = this.GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(s.GetId());
					if (ss != null)
                    {
						// Parsed again for each user from the current string data; for example,
						// "2" gives team value 2.
						EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP h = ((EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP)(int.Parse(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN())));
						EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager o = (EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager)CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.GetTeamManager(this.GetRoom());
						if (o != null)
						{
							// The drain sets this field to the team value, so a nonzero value
							// leads to RemoveUser on the manager before the user is added with the
							// new value.
							if (ss.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != 0) { CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.RemoveFromTeam(o, ss); }
							ss.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = h;
							o.AddUser(ss);
							// The effect id is the team value plus 39: team 1 gives 40 and team 2
							// gives 41.
							CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.ApplyEffect(CCBBEDPKIEKGGBJJJLMDLIGHCEAAMPKOAIID.GetSession(s), System.Convert.ToInt32((h + 39)));
						}
                    }
				}
			}

			return true;
		}

		/// <summary>
		/// The constructor calls InitializeRuntime and the hook only when this returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsActive()
		{
			return true;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ShouldSkip()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// This helper and the ones below take object and cast it to the concrete type, so a wrong
        /// type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadInt(object e)
        {
			return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
        }

        /// <summary>
        /// The trigger refuses to queue anyone when this returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomComponent(object e)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).GetGameMap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Enqueue(object e, object m)
        {
            ((System.Collections.Queue)e).Enqueue(m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Dequeue(object e)
		{
			return ((Queue)e).Dequeue();
		}

        /// <summary>
        /// The drain skips the team change for a user when this returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTeamManager(object e)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).NHOGKPNPBGIACDFEPBDCPCBANCLIOEPJJJJM();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveFromTeam(object e, object m)
        {
            ((EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.TeamManager)e).RemoveUser((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSession(object e)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyEffect(object e, int m)
        {
            ((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG)e).NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(m);
        }

    }
}
