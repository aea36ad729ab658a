/*
 * A wired condition that passes when the player given as the first evaluation argument is a member
 * of the room's group, or holds the "fuse_ignorewiredgroup" right. Evaluation gets the group
 * through GetGroup(Instance), asks IsGroupMember with the player's id, and only then checks the
 * player's permissions through GetPermissions. The packet handler reads the box's settings from
 * the client and discards them.
 */
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;

namespace Quantum.Wired.Boxes.Conditions
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    internal class IsGroupMemberBox : BoxBase
    {
        private Item _item;
        private string _stringData;
        private string _itemsData;

        /// <summary>
        /// Instance has no backing field here; it reads through GetRoom and writes through the base
        /// setter.
        /// </summary>
        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }

        public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }

        /// <summary>
        /// Returns the same enum value that the constructor passes to the base class.
        /// </summary>
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type
        {
            get { return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionIsGroupMember; }
        }

        public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }

        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }

        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }

        public bool IsTrigger
        {
            get { return false; }
        }

        public bool IsCondition
        {
            get { return true; }
        }

        /// <summary>
        /// Only forwards to the base constructor; unlike IsNotGroupMemberBox it does not set
        /// Instance, Item or SetItems itself.
        /// </summary>
        public IsGroupMemberBox(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionIsGroupMember) { }

        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }

        /// <summary>
        /// Pops one int and then one string, and keeps neither; the order matters because the
        /// packet is consumed in sequence.
        /// </summary>
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
        {
            packet.PopInt();
            ReadString(packet);
        }

        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // With no arguments there is no player to check, so the condition fails.
            if (Params.Length == 0)
            {
                return false;
            }

            // A null first argument passes the cast and is rejected just below; a non-null
            // argument of another type throws InvalidCastException.
            Habbo player = (Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            // A null group fails the condition; GetGroup is called again on the next check rather
            // than reused.
            if (GetGroup(Instance) == null)
            {
                return false;
            }

            if (IsGroupMember(GetGroup(Instance), player.GetId()))
            {
                return true;
            }

            // Reached only when the player is not a member, so the right acts as a bypass for
            // non-members.
            if (((Quantum.HabboHotel.Users.Permissions.PermissionComponent)GetPermissions(player)).HasRight("fuse_ignorewiredgroup"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each helper takes object and casts it, so a wrong argument type throws
        /// InvalidCastException.
        /// </summary>
        internal static object ReadString(object packet)
        {
            return ((ClientPacket)packet).PopString();
        }

        internal static object GetGroup(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI)room).KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA();
        }

        internal static bool IsGroupMember(object group, int userId)
        {
            return ((MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM)group).ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(userId);
        }

        internal static object GetPermissions(object player)
        {
            return ((Habbo)player).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK();
        }
    }
}
