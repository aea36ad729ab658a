/*
 * A wired condition that passes when the player given as the first evaluation argument is not a
 * member of the room's group. It returns false when there is no player or when GetGroup(Instance)
 * returns null, so a room without a group never satisfies it. Unlike IsGroupMemberBox, it has no
 * permission bypass. The constructor calls EnsureRuntime before it fills in the box's properties.
 */
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;

namespace Quantum.Wired.Boxes.Conditions
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    internal class IsNotGroupMemberBox : BoxBase
    {
        private Item _item;
        private string _stringData;
        private string _itemsData;

        /// <summary>
        /// Calls EnsureRuntime first, then sets Instance and Item through their setters and gives
        /// SetItems a new, empty dictionary.
        /// </summary>
        public IsNotGroupMemberBox(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionIsNotGroupMember)
        {
            EnsureRuntime();
            Instance = instance;
            Item = item;
            SetItems = new ConcurrentDictionary<int, Item>();
        }

        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }

        public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type
        {
            get { return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionIsNotGroupMember; }
        }

        public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }

        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }

        public bool IsTrigger
        {
            get { return false; }
        }

        public bool IsCondition
        {
            get { return true; }
        }

        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }

        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }

        /// <summary>
        /// Pops one int and then one string, and discards both; reading them in the other order
        /// would misread the packet.
        /// </summary>
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
        {
            ReadInt(packet);
            packet.PopString();
        }

        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Without a player argument, the condition fails instead of throwing on Params[0].
            if (Params.Length == 0)
            {
                return false;
            }

            // A non-null argument of another type throws InvalidCastException here.
            Habbo player = (Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            // A missing group makes the condition fail, even though no member check can match.
            if (GetGroup(Instance) == null)
            {
                return false;
            }

            // Calls KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA on Instance directly, which is the same
            // call GetGroup makes; the null check above keeps this from dereferencing null.
            if (!Instance.KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA().ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(player.GetId()))
            {
                return true;
            }

            return false;
        }

        internal static void EnsureRuntime()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        /// <summary>
        /// Casts its argument to ClientPacket, so any other type throws InvalidCastException.
        /// </summary>
        internal static int ReadInt(object packet)
        {
            return ((ClientPacket)packet).PopInt();
        }

        internal static object GetGroup(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI)room).KNAABDEBODNDFBBDPILOICLCFNECFJMNBNBA();
        }
    }
}
