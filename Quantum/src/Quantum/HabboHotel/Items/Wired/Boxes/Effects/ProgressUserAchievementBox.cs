/*
 * Holds an achievement code that a client packet sets. When run with one player argument, it
 * progresses that achievement by one for the player's client. It does so only if the code is a
 * whole entry in the "wiredachievement_allowedtypes" setting. The packet handler writes
 * StringData, and the run method reads it back. Most properties pass through to base-class
 * accessors; ExtraBoolData alone keeps its own field.
 */
using System;
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;

namespace Quantum.HabboHotel.Items.Wired.Boxes.Effects
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    internal partial class ProgressUserAchievementBox : BoxBase
    {
        #region Properties
        /// <summary>
        /// Backing field for ExtraBoolData only; unlike the other properties, it is not stored
        /// through the base-class accessors.
        /// </summary>
        bool extraBoolData;

        public Room Instance { get { return GetRoom(); } set { KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(value); } }
        public Item Item { get { return NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(); } set { BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(value); } }
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP Type { get { return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectProgressUserAchievement; } }
        public ConcurrentDictionary<int, Item> SetItems { get { return LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(); } set { FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(value); } }
        public string StringData { get { return NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(); } set { MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value); } }
        public bool IsCompound { get { return false; } }
        public bool IsEnabled { get { return true; } }
        public override bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() { return true; }
        public bool BoolData { get { return PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(); } set { HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(value); } }
        public bool ExtraBoolData { get { return extraBoolData; } set { extraBoolData = value; } }
        public string ItemsData { get { return BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(); } set { JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(value); } }
        #endregion

        #region Constructor & Initialization
        /// <summary>
        /// Starts with an empty SetItems map so later lookups on it have a dictionary to work with.
        /// </summary>
        public ProgressUserAchievementBox(Room room, Item roomItem) : base(room, roomItem, HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectProgressUserAchievement)
        {
            InitializeRuntime();
            InitializeRuntime();
            Instance = room;
            Item = roomItem;
            SetItems = new ConcurrentDictionary<int, Item>();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fields are popped in a fixed order (int, string, int, int) because each pop advances the
        /// packet; only the string is kept.
        /// </summary>
        public override void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(ClientPacket packet)
        {
            packet.PopInt();
            string achievement = packet.PopString();
            packet.PopInt();
            packet.PopInt();
            // Every '<' becomes "&lt;", so "a<b" is stored as "a&lt;b"; the allowed-types check
            // later compares against this escaped form.
            StringData = achievement.Replace("<", "&lt;");
        }

        /// <summary>
        /// Returns true without acting when the argument count isn't one or no code is set. Returns
        /// false when the player, its client or the code's permission is missing. Returns true
        /// after progressing.
        /// </summary>
        public override bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            if (Params.Length != 1)
            {
                return true;
            }

            if (string.IsNullOrEmpty(StringData))
            {
                return true;
            }

            // The cast throws if the single argument is not a Habbo.
            Habbo player = (Habbo)Params[0];
            if (player == null) { return false; }
            if (player.GetClient() == null) { return false; }

            if (!ContainsListEntry(QuantumEnvironment.GetSettingsManager()["wiredachievement_allowedtypes"], StringData))
            { return false; }

            // Progress is added in steps of exactly 1 per run.
            QuantumEnvironment.GetGame().GetAchievementManager().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC(player.GetClient(), StringData, 1, false);
            return true;
        }
        #endregion

        #region Helpers
        internal static bool AlwaysTrue() { return true; }
        internal static bool AlwaysFalse() { return false; }
        internal static void InitializeRuntime() { Quantum.Runtime.RuntimeGuard.Initialize(); }
        /// <summary>
        /// These wrappers cast their object arguments directly, so a wrong type throws
        /// InvalidCastException.
        /// </summary>
        internal static object PopStringFromPacket(object packet) { return ((ClientPacket)packet).PopString(); }
        internal static int PopIntFromPacket(object packet) { return ((ClientPacket)packet).PopInt(); }
        internal static object ReplaceText(object text, object oldValue, object newValue) { return ((string)text).Replace((string)oldValue, (string)newValue); }
        internal static bool IsNullOrEmptyText(object text) { return string.IsNullOrEmpty((string)text); }
        internal static object GetSettingsManagerObject() { return QuantumEnvironment.GetSettingsManager(); }
        internal static object GetGameObject() { return QuantumEnvironment.GetGame(); }
        internal static object GetClientOfHabbo(object habbo) { return ((Habbo)habbo).GetClient(); }

        /// <summary>
        /// Scans every ordinal occurrence and accepts one only when it is bounded by the list's
        /// ends or non-entry characters. For list "ACH_A1,ACH_B", entry "ACH_A" is rejected because
        /// '1' follows it, while "ACH_B" matches at index 7. Searching again from index + 1 also
        /// checks overlapping occurrences.
        /// </summary>
        private static bool ContainsListEntry(string list, string entry)
        {
            int index = list.IndexOf(entry, StringComparison.Ordinal);
            while (index >= 0)
            {
                int end = index + entry.Length;
                bool startsEntry = index == 0 || !IsEntryChar(list[index - 1]);
                bool endsEntry = end == list.Length || !IsEntryChar(list[end]);
                if (startsEntry && endsEntry) { return true; }
                index = list.IndexOf(entry, index + 1, StringComparison.Ordinal);
            }
            return false;
        }

        /// <summary>
        /// Letters, digits and underscore belong to an entry; any other character acts as a
        /// separator.
        /// </summary>
        private static bool IsEntryChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }
        #endregion
    }
}
