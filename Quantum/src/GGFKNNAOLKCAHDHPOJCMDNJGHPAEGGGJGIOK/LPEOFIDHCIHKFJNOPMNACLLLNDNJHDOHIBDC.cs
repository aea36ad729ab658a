/*
 * Stores an owner, a target item and an integer setting read from a message, then tests a
 * triggering object against that setting. The constructor runs InitializeRuntime, records owner
 * and item, and creates an empty items dictionary. The test can only succeed after
 * FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM has written the setting string that
 * EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN parses. The test resolves the trigger's id through the
 * owner's GetRoomUserManager result and compares the found object's field to that number.
 */
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    internal class LPEOFIDHCIHKFJNOPMNACLLLNDNJHDOHIBDC : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {

        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP owner;

        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;

        /// <summary>
        /// Keyed by int; the constructor starts it empty, and the setter can replace the whole
        /// dictionary.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> items;

        /// <summary>
        /// Holds the configured integer as its decimal string; null or empty makes the test return
        /// false.
        /// </summary>
        private string setting;

        private bool active;

        private string extraData;

        [System.Runtime.CompilerServices.SpecialName]

        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() => owner;

        [System.Runtime.CompilerServices.SpecialName]

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value) => owner = value;

        [System.Runtime.CompilerServices.SpecialName]

        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() => item;

        [System.Runtime.CompilerServices.SpecialName]

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value) => item = value;

        [System.Runtime.CompilerServices.SpecialName]

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() => HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.DCNPKLHEPFHGFFKHCKJLGENGKENNMDIPKHKA;

        [System.Runtime.CompilerServices.SpecialName]

        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() => items;

        [System.Runtime.CompilerServices.SpecialName]

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value) => items = value;

        [System.Runtime.CompilerServices.SpecialName]

        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() => setting;

        [System.Runtime.CompilerServices.SpecialName]

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value) => setting = value;

        [System.Runtime.CompilerServices.SpecialName]

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() => active;

        [System.Runtime.CompilerServices.SpecialName]

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value) => active = value;

        /// <summary>
        /// These two getters return constants and ignore every field.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]

        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() => false;

        [System.Runtime.CompilerServices.SpecialName]

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() => true;

        [System.Runtime.CompilerServices.SpecialName]

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() => extraData;

        [System.Runtime.CompilerServices.SpecialName]

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value) => extraData = value;

        public LPEOFIDHCIHKFJNOPMNACLLLNDNJHDOHIBDC(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP source, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF target)
        {
            // Runs before any field is assigned.
            InitializeRuntime();
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(source);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(target);
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
        {
            int value;
            // The first int in the message is discarded and only the second becomes the setting;
            // for a message holding 5 then 12, setting becomes "12".
            message.PopInt();
            value = ReadValue(message);
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value.ToString());
        }

        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            int expected;
            // With no arguments there is no trigger to check, so the test fails.
            if (Params.Length == 0) { return false; }
            if (string.IsNullOrEmpty(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN())) { return false; }
            // A non-null first argument of another type throws InvalidCastException here instead
            // of returning false; a null one passes the cast and is rejected on the next line.
            DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI trigger = (DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
            if (trigger == null) { return false; }
            // The setter accepts any string, so a non-numeric setting fails here rather than
            // throwing.
            if (!int.TryParse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), out expected)) { return false; }
            // The object returned by the lookup is cast, so a non-null result of another type
            // throws.
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI found = (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)Lookup(this.GetRoom().GetRoomUserManager(), ReadId(trigger));
            if (found == null) { return false; }
            // Exact equality only; with setting "12", a found value of 12 returns true and 7
            // returns false.
            if (found.NALBKOHKEGEJKLHGGPEMMGKJIPFBIMNOEHNI == expected) { return true; }
            return false;
        }

        internal static void InitializeRuntime() => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();

        /// <summary>
        /// Each of these helpers casts its object argument, so passing a different type throws
        /// InvalidCastException.
        /// </summary>
        internal static int ReadValue(object source) => ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)source).PopInt();

        internal static int ReadId(object source) => ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)source).GetId();

        internal static object Lookup(object source, int id) => ((HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)source).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(id);
    }
}
