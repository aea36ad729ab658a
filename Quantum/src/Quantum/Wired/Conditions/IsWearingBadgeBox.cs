/*
 * Wired condition that passes when a player has a worn badge whose code matches a stored string.
 * The packet handler saves that code into StringData, and the evaluation method later reads it and
 * scans the player's badges, so evaluation can only return true once a code has been set.
 */
using System.Collections.Concurrent;
using Quantum.Users.Badges;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;

namespace Quantum.Wired.Conditions
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    internal class IsWearingBadgeBox : BoxBase
    {






        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }

        public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type
        {
            // Fixed type, the same value passed to the base constructor.
            get { return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionIsWearingBadge; }
        }

        public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }

        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }

        public bool IsNegated
        {
            // This condition cannot be inverted; it always reports not negated.
            get { return false; }
        }

        public bool IsSupported
        {
            get { return true; }
        }

        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }

        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }

        public IsWearingBadgeBox(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionIsWearingBadge) { }

        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
        {
            // The leading integer is read and discarded so the stream advances to the badge code
            // string.
            packet.PopInt();
            string badgeCode = packet.PopString();
            this.StringData = badgeCode;
        }

        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Each guard makes the check fail rather than throw: no arguments, no stored code, a
            // null player, or a null result from the player's badge-holder call.
            if (Params.Length == 0)
            {
                return false;
            }

            if (string.IsNullOrEmpty(this.StringData))
            {
                return false;
            }

            Habbo player = (Habbo)Params[0];
            if (player == null)
            {
                return false;
            }

            if (player.FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE() == null)
            {
                return false;
            }

            foreach (Badge badge in player.FHKCFOGJPENIOENDMBNCGAHHGHJCLCHFBOCE().GetBadges())
            {
                // A slot of 0 or less means the badge is not worn, so a matching badge in slot 0
                // does not count.
                if (badge.Slot <= 0)
                {
                    continue;
                }

                // Exact, case-sensitive comparison; the first worn match ends the scan.
                if (badge.Code == this.StringData)
                {
                    return true;
                }
            }

            // No worn badge matched, including when the badge collection is empty.
            return false;
        }
    }
}
