/*
 * Gives the player who sets off this room effect a badge, whose code is kept in StringData. The
 * packet handler saves that code from a configuration packet. The execution method takes the
 * player as its first parameter and goes from the player to their client, then to their room user
 * in the room they are in now. It then checks the code against a restriction and against the
 * badges the player already has before it grants the badge. Small static helpers do each cast and
 * call along the way. The properties store nothing in this class themselves; they pass through to
 * accessor methods.
 */
using System;
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;

namespace WiredEffects
{
    internal partial class GiveBadgeBox : BoxBase
    {
        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }

        public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type
        {
            // This is a constant, and it is the same value the constructor passes to the base
            // class, so the two always agree.
            get { return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveUserBadge; }
        }

        public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }

        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }

        public bool IsTrigger
        {
            get { return false; }
        }

        public bool IsEffect
        {
            get { return true; }
        }

        /// <summary>
        /// This gives the same answer as IsEffect, which is always true, so the box always counts
        /// as an effect and never as a trigger.
        /// </summary>
        public override bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() { return IsEffect; }

        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }

        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GiveBadgeBox(Room instance, Item item)
            : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectGiveUserBadge)
        {
            // This runs before any property setter, so the runtime setup is done before Instance,
            // Item or SetItems is assigned.
            InitializeRuntime();
            Instance = instance;
            Item = item;
            // The set starts empty, and nothing in this class adds to it.
            SetItems = new ConcurrentDictionary<int, Item>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
        {
            // The leading integer is read and thrown away. The read is still needed, because it
            // moves the packet's read position forward so the next read gets the badge code.
            ReadInt(packet);
            string data = (string)ReadString(packet);
            StringData = data;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // With no parameters there is no player, so the effect does nothing and reports false.
            if (Params == null || Params.Length == 0)
            {
                return false;
            }

            // Params[0] is cast directly, so an object that is not a Habbo throws instead of
            // returning false.
            Habbo player = (Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            if (player.GetClient() == null)
            {
                return false;
            }

            // The player's room user is looked up by player id in the user manager of the player's
            // current room. It is null if the player is not in that room.
            RoomUser user = ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetRoomUserManager(GetCurrentRoom(player))).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId());
            if (user == null)
            {
                return false;
            }

            // An empty or null badge code means the box was never configured, so nothing is
            // granted.
            if (string.IsNullOrEmpty(StringData))
            {
                return false;
            }

            // A restricted code is not granted. Instead the player and a text containing Params[1]
            // are passed to the moderation manager, and the method returns false.
            if (IsRestricted(StringData))
            {
                ((IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.IKHCCDJEEEJCAMHACCHFLOGNKADDGKJBBEDN)GetModerationManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC())).HNIFMFNLMCNOPGFDIMPKPHLDLJNNIKALGEKK(player, " Wired con placa " + Params[1]);
                return false;
            }

            // If the player already owns the badge, they get a notice packet built from a value of
            // their room user, and the method returns true. A duplicate therefore still counts as
            // a success.
            if (((Quantum.Users.Badges.BadgeComponent)GetBadgeComponent(player)).HasBadge(StringData))
            {
                SendPacket(player.GetClient(), new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "Ups, Alparecer ya tienes esa placa.", 0, 1));
                return true;
            }

            // The badge is given through the player's badge component, along with the player's
            // current game client.
            player.FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE().GiveBadge(StringData, true, (GameClient)GetClient(player), true);
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadInt(object packet)
        {
            // Reads happen in order, so this call must come before ReadString in the packet
            // handler.
            return ((ClientPacket)packet).PopInt();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadString(object packet)
        {
            return ((ClientPacket)packet).PopString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object habbo)
        {
            return ((Habbo)habbo).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomUserManager(object room)
        {
            return ((Room)room).GetRoomUserManager();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModerationManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBadgeComponent(object habbo)
        {
            return ((Habbo)habbo).FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetClient(object habbo)
        {
            return ((Habbo)habbo).GetClient();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendPacket(object client, object packet)
        {
            ((GameClient)client).SendPacket((ServerPacket)packet);
        }
    }
}
