/*
 * A wired effect box stores a mode and a bot name, then acts on that bot for the player who
 * triggers it. The configuration packet writes StringData as "mode;botName". When the box runs, it
 * looks up the player's room user and the bot by name. It then branches on mode 0 or 1. If any
 * lookup or parse fails, it returns false and leaves the bot unchanged.
 */
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using Player = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace Quantum.Wired.Effects {
    internal class BotFollowsUserBox : BoxBase {
        public BotFollowsUserBox(Room instance, Item item) : base(instance, item, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectBotFollowsUserBox) {
        }

        private Item _item;
        private string _stringData;
        private string _itemsData;

        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }

        public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type {
            get { return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectBotFollowsUserBox; }
        }

        public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }

        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }

        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }

        public bool IsTrigger {
            get { return false; }
        }

        public bool IsEffect {
            get { return true; }
        }

        public override bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() { return IsEffect; }

        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }

        /// <summary>
        /// The first int read is discarded. The next int and string become the stored pair, so mode
        /// 1 with bot "Frank" gives "1;Frank". Any previously selected items are cleared, leaving
        /// only this pair as the box's configuration.
        /// </summary>
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet) {
            packet.PopInt();
            int mode = packet.PopInt();
            string botName = packet.PopString();

            if (SetItems.Count > 0)
                SetItems.Clear();

            StringData = mode + ";" + botName;
        }

        /// <summary>
        /// Returns false at the first missing piece: no params, no stored data, no player, no room
        /// user, a malformed pair, an unknown bot or a non-numeric mode. Any numeric mode other
        /// than 0 or 1 passes every check and returns true without touching the bot.
        /// </summary>
        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params) {
            if (Params == null || Params.Length == 0)
                return false;

            if (string.IsNullOrEmpty(StringData))
                return false;

            var player = (Player)Params[0];
            if (player == null)
                return false;

            RoomUser human = Instance.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(player.GetId());
            if (human == null)
                return false;

            // A bot name containing ';' splits into more than two parts. For example, "1;A;B"
            // gives three parts, so it is rejected.
            var parts = StringData.Split(';');
            if (parts.Length != 2)
                return false;

            string botName = parts[1];

            RoomUser bot = Instance.GetRoomUserManager().BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK(botName);
            if (bot == null)
                return false;

            // The mode is parsed only after the bot is found, so an unknown bot is rejected before
            // a bad mode would be.
            if (!int.TryParse(parts[0], out int mode))
                return false;

            if (mode == 0) {
                // Mode 0 writes 0 where mode 1 writes the player's id. The follow-up call runs
                // only when the bot's flag is set.
                bot.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.IJHNHGKHEDNFDLBMIELJOEOAEOALCDEOKDNB(0);
                if (bot.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK) {
                    bot.FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN();
                }
            }
            else if (mode == 1) {
                // Mode 1 records the triggering player's id on the bot, then passes that player's
                // room user to the bot.
                bot.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF.IJHNHGKHEDNFDLBMIELJOEOAEOALCDEOKDNB(player.GetId());
                bot.NCFMCADGECNAOLMKLFOGGCNNDCPPNCELAMKH(human);
            }

            return true;
        }
    }
}
