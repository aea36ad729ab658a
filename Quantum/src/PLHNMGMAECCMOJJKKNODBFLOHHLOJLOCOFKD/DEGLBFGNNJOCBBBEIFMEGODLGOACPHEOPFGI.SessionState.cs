namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
    {
        /// <summary>The user's id, the users row it was loaded from.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetId() => _id;

        /// <summary>The connected client this user is logged in on, or null when it is offline.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN GetClient() =>
            Quantum.QuantumEnvironment.GetClientManager().GetConnectedClients().FirstOrDefault(client => client.GetHabbo() == this);

        /// <summary>The user's messenger (friends) component.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.BFDJPJBCNOMHOMKNGEPJIGCOLBOBOBBJNGBE GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK() => _component11;

        /// <summary>The user's statistics (respect, favourite group, online time and the daily counters).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserStatistics KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA() => _component10;

        /// <summary>The user's membership record, or null when the user has none.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GNOJEPKALEHIDOOECIBHMEMKNMKIKIFCGHIM.PFLFJJCNAJMAOGCMNNEDHCEFJLDDJEOKAFFA LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG() => _component7;

        /// <summary>
        /// Sets the room game the user plays in its room (0 for none): joining a room's game sets
        /// its id, the game's reset and entering or leaving a room set it back to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NMEAJODLCBKHDIJGELBKAMCJHHKBAOIGNANN(int e) => _roomGameId = e;

        /// <summary>The room game the user plays in; its room's game messages go to those in it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int POILHIFBOAIJCJOAJAFPPADOBEJADFAKEPGA() => _roomGameId;

        /// <summary>
        /// The seconds of the user's own mute (users.time_muted, read at login; a moderator's mute
        /// and the chat's automatic mute set it, an unmute clears it); above 0 the user cannot chat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double MDIBFEGDKHKICLFAFNIIPHBNJOCNEDDCEOLF() => _timeMuted;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AGBNCPKDACGMMFGOMFFCMLPGKOKBDJNJNCED(int seconds) => _timeMuted = seconds;

        private double _timeMuted;

        /// <summary>
        /// Until when (unix seconds) the user's kiss, slap and hug are refused (KLPHLH…'s handler
        /// 219 sets it 10 seconds ahead after each).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AAFHLPENFBCDBPDGGKBFEOFFJHKHLGMMHFFI() => _actionCooldown;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BHLPFKKABALILKDBFLLOFLBFBAFPKPPPAEFC(double until) => _actionCooldown = until;

        private double _actionCooldown;

        /// <summary>The user the user last kissed, slapped or hugged (handler 219).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int HFKENDCHEFHMDKKCDPGPGGBPLLKBECLCDNAA() => _lastActionTarget;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DNDFKOOGONDLJAKGLDMPFPMKLJBMBBJFPLDJ(int userId) => _lastActionTarget = userId;

        private int _lastActionTarget;

        /// <summary>
        /// The bubble the user's lines take whatever the client picks; 0 lets the client's (checked)
        /// choice through. Nothing in the code gives a user one, so it stays 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CKMCBHKJGCOJAKAMMDEJCOJJEHNPJDELOCOH() => _chatColour;

        private int _chatColour = 0;

        /// <summary>The pet the user shows as in rooms; -1 while it shows as itself.</summary>
        public int PetId;

        /// <summary>The loaded room of the user's current room id (CFICFN…), or null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC()
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            if (EPMGEJGKDMODHELIFKHFABIGMLDOEDECEAOD > 0 && HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(EPMGEJGKDMODHELIFKHFABIGMLDOEDECEAOD, out room))
                return room;
            return null;
        }

        /// <summary>Whether the user is in a loaded room.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN() => INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC() != null;

        /// <summary>
        /// Gets the user ready to enter a room (the room's door, a teleport, a follow or a summon):
        /// it leaves the room it is in for another one, the room is loaded, and the room becomes
        /// the user's current room, which the entry and layout requests that follow read. A room
        /// that doesn't exist closes the client's connection to it. The room data keeps no
        /// password, so the password given isn't checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD(int roomId, string password)
        {
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client = GetClient();
            if (client == null)
                return;

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP current = INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (current != null && current.RoomId != roomId)
                current.GetRoomUserManager().DOODHJEALMLHICOELBHDBLCNKEIJENLLNLFJ(client, false);

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().MJEIOLDCAKDLHLKDJAHLPHCJEMLKKDNCEMCC(roomId, true);
            if (room == null)
            {
                client.SendMessage(new ECJDBAHHDPOBBIEIBMJOBDNHEBNNPGEEEAKJ.BHNENLMDGLPMDGIEAKIEPDEOPOFILNPGNLJO());
                return;
            }

            CFICFNKPODEMCJOKPEOOFMIDNLFFPAIGLPED(room.RoomId);
        }

        /// <summary>The user's effects component.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF() => _component2;

        /// <summary>The user's permissions component.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Quantum.HabboHotel.Users.Permissions.PermissionComponent PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK() => _component4;

        /// <summary>The user's badges.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Quantum.Users.Badges.BadgeComponent FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE() => _component5;

        /// <summary>The user's inventory component.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB() => _component6;

        /// <summary>The user's component the room-refresh handlers update.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FBJAGJNEJICJHKFIAFELBMHHGNJLCGHBADJG.CMKNECAINKGCCDLOJOGCPMKDHALCDDFLAHAI FGHHDJGBIFMOPHGCHLAPNCJAAFGLPPDKNLGM() => _component8;

        /// <summary>Marks the user as on its way through a teleport into another room.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IHDNNNNPIECEPIMCIAOAPCIJBEEMINHFAAPE(bool e) => _teleporting = e;

        /// <summary>Whether the user is on its way through a teleport.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLLCOINIPCMIMIKCDLEDJAFCCCHCABIAKPPH() => _teleporting;

        /// <summary>The teleport the user arrives at.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OFKPJJGFMPAJJEFJMEFGOJLJNKIIAJBDOIAO() => _teleporterId;

        /// <summary>The room the teleport leads to.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JJALPJGMJELGPNIIOFLCEBCEABNINPOBPDEI(int e) => _teleportingRoomId = e;

        /// <summary>The teleport the user arrives at in that room.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BEFNECMFEEBDMODHEIBLEFADCBIKGEBKBELP(int e) => _teleporterId = e;

        /// <summary>Sets the user's name (a rename writes it to the users row after this).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BLLBONHIJBNPIEBJEGFJHCNBFBAHEEAINHJH(string e) => LCGODKPMHDLOEIAHEHMLKIJFBJHHEEJAEFFA = e;

        /// <summary>The room whose queue the user is waiting in; 0 when none.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KHAIMEABDCDMALLPDAEFBFCAJEEKKHBMOHJG() => _queuedRoomId;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CLFPPFPGIKCGCHJJAPMNLHDKKCPJHHKHLIAK(int e) => _queuedRoomId = e;

        /// <summary>
        /// Whether the user's web client is on (the room entry's IsWebClientEnabled): it keeps the
        /// user out of the first-visit flow, the mystery box and the visit update on leaving a
        /// room, and lets the room entry send its web messages. The web event KAMDND… sets it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HAIJKAFFFGBAOPPLPCCFFEOLMFCJFHKEAALN() => _flag35;

        /// <summary>Turns the user's web client on or off (the web event KAMDND…).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNPMPMALKEAPFKLBCFIHIONACPIPKBFLNBJO(bool e) => _flag35 = e;

        /// <summary>Marks the first-visit flow as completed.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GPPMFDDJNEAPHIAHGNLPEHCLMAEEKECNJPAA(bool e) => _registrationCompleted = e;

        /// <summary>When the user was read from its users row.</summary>
        private DateTime _loadedAt;

        /// <summary>
        /// Whether the periodic clean-up may drop this user from the users kept by the environment:
        /// it was read longer ago than a cached user stays fresh (30 minutes).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KMLFMPPOOBDKKECDOLDFHMHOALKDCDMMMAII() => DateTime.Now - _loadedAt > TimeSpan.FromMinutes(30);

        /// <summary>
        /// Releases what a dropped user holds: the inventory's items read for it, read again when
        /// next asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN()
        {
            if (_component6 == null)
                return;
            _component6.LHENBBDMKJBKEMFBCNMOOCPMHDFIIHMLJILE.Clear();
            _component6.NINABPNOGLEAAFCHMCPPPPBDMKKLCJEFEELH.Clear();
            _component6.NOIFCEDEFDKPLLCHMNCDAKAOHFBPJFGDEAMO = false;
        }

        /// <summary>
        /// The figure the user shows as while it shows as a pet (PetId set): the pet type, race 0,
        /// white and no accessories, as a pet's look is written (type, race, colour, accessories).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FDFODFKFOHAOHAKJCEGPAKELJMDNEIKPNDGG() => PetId + " 0 FFFFFF 0";

        /// <summary>Whether a wired "user says" trigger caught the user's last line.</summary>
        private bool _chatCaughtByWired;

        /// <summary>
        /// Marks the user's line as caught by a wired "user says" trigger (set before the trigger's
        /// conditions run).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HNACHGFNOAOAAKLGBBDFLFFPMJKNFNIIMCHL(bool e) => _chatCaughtByWired = e;

        /// <summary>
        /// The per-instance hook the name matcher's constructor calls; the matcher needs nothing
        /// beyond its prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }
    }
}
