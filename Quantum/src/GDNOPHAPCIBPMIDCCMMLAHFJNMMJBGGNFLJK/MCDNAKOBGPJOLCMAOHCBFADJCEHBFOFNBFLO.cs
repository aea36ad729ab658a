/*
 * Holds the settings of an effect that always reports its type as EffectSetRollerSpeed: the room
 * it belongs to, an item, a dictionary of items keyed by int, and a text value. The loader reads
 * the value from a message and keeps it only when it parses as an integer, so the stored text is
 * either numeric or empty. The trigger parses that text again and, on success, passes the number
 * to a handler that ResolveHandler obtains from the room. The room and the item are set in the
 * constructor, and the trigger reads the room on every call.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using System.Runtime.CompilerServices;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    internal partial class MCDNAKOBGPJOLCMAOHCBFADJCEHBFOFNBFLO : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        /// <summary>
        /// The room this effect belongs to; the trigger passes it to ResolveHandler to reach the
        /// object that receives the parsed number.
        /// </summary>
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;
        /// <summary>
        /// Items keyed by int; each instance starts with its own empty dictionary, and every load
        /// empties it again.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;
        /// <summary>
        /// The loaded value as text; after a load it holds either a string that int.TryParse
        /// accepts or an empty string.
        /// </summary>
        private string stringData;
        private bool boolData;
        private string itemsData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
              return (instance);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
        {
            (instance) = (e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
              return (item);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            (item) = (e);
        }
        /// <summary>
        /// Returns the fixed effect type, whatever settings are loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
              return (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.EffectSetRollerSpeed);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
              return (setItems);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
        {
            (setItems) = (e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
              return (stringData);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
        {
            (stringData) = (e);
        }
        /// <summary>
        /// Returns false in every case, as does the method after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
              return (false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
              return (false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
              return (boolData);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
        {
            (boolData) = (e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
              return (itemsData);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
        {
            (itemsData) = (e);
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public MCDNAKOBGPJOLCMAOHCBFADJCEHBFOFNBFLO(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            this.KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
            this.BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
            // A new dictionary per instance, so no two effects share item entries.
            this.FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            if (this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0)
            {
                this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            }
        }
        /// <summary>
        /// Loads settings from a message; the pops must stay in this order, because the leading
        /// integer is read and discarded so that the string after it is the one stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // Items left from an earlier load are cleared, so only this load's state remains.
            var how = this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count;
            if (how > 0)
            {
                this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            }
            // The popped integer is dropped; only the string that follows is kept.
            e.PopInt();
            string g = e.PopString();
            this.MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(g);
            int i;
            // Example: "5" is kept as "5", while "fast" or "" fail to parse and the value becomes
            // "".
            if (!int.TryParse(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), out i))
            {
                this.MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG("");
            }
        }
        /// <summary>
        /// Runs the effect and returns true whether or not the stored value parses, so the return
        /// value does not show whether the handler was called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            int e;
            // Example: a stored "5" sends 5 to the room's handler; a stored "" calls nothing.
            if (int.TryParse(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), out e))
            {
                ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)ResolveHandler(this.GetRoom())).CJCEDCPIPDABBJEBGMMHHAMJMCMMAHHJJKEN(e);
            }
            return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsTrue()
        {
              return (true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReturnsFalse()
        {
              return (false);
        }
        /// <summary>
        /// These static helpers take object and cast it; an argument of another type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearItems(object e)
        {
            ((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object e)
        {
              return (((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Count);
        }
        /// <summary>
        /// Gets the room's handler by casting the argument to the room type and asking it; the
        /// trigger then casts that result to the handler type before passing it the number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveHandler(object e)
        {
              return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
        }

    }
}
