/*
 * Keeps per-instance state for an item bound to a room and runs a delayed trigger on it. The
 * constructor binds the room and item, creates an empty concurrent map, zeroes the tick count and
 * clears the requested flag. Setup data is read from a message whose fourth integer becomes the
 * delay, and setting the delay also seeds the tick count. A trigger call fires at once when the
 * delay is zero or less. Otherwise it marks a request and resets the tick count to the delay. The
 * firing method acts only while a request is pending: it clears the request and calls into the
 * room's component.
 */
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System.Collections.Concurrent;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    internal partial class FHPCMMKLHKLEMKPIAIHJJLHLMDBGACFGELBF : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        /// <summary>
        /// Room this instance belongs to; the trigger and fire methods both return false while it
        /// is null.
        /// </summary>
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _instance;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
        private string _stringData;
        private bool _boolData;
        private string _itemsData;
        /// <summary>
        /// True while a request is pending. The fire method acts only when it is set and clears it,
        /// so a second fire call without a new request returns false.
        /// </summary>
        private bool _requested;
        /// <summary>
        /// Seeded from the delay, both by the delay setter and by each new trigger request.
        /// </summary>
        private int _tickCount;
        private int _delay;

        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return _instance;
        }

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
        {
            this._instance = e;
        }

        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return _item;
        }

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            this._item = e;
        }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            // Returns the same Ph member whatever the state.
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.Ph;
        }

        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return _setItems;
        }

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
        {
            this._setItems = e;
        }

        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return _stringData;
        }

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
        {
            this._stringData = e;
        }

        /// <summary>
        /// Constant false, independent of any field.
        /// </summary>
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return false;
        }

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return this._boolData;
        }

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
        {
            this._boolData = e;
        }

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return _itemsData;
        }

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
        {
            this._itemsData = e;
        }

        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
        {
            return this._requested;
        }

        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e)
        {
            this._requested = e;
        }

        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
        {
            return _tickCount;
        }

        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e)
        {
            this._tickCount = e;
        }

        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
        {
            return _delay;
        }

        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
        {
            // Setting the delay also restarts the tick count at the same value, e.g. a delay of 5
            // leaves both fields at 5.
            _delay = e;
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
        }

        public FHPCMMKLHKLEMKPIAIHJJLHLMDBGACFGELBF(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m) :base()
        {
            // Runtime setup and the hook run before any field is assigned.
            InitializeRuntime();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
            // Each instance gets its own empty map.
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(0);
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // The first three values are read only to move past them. Their order must match the
            // message layout, since the fourth integer is taken as the delay.
            PopInt(e);
            e.PopString();
            e.PopInt();
            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(PopInt(e));
        }

        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Returns false only when no room is bound; the Params argument is not read.
            if (GetRoom() == null)
            {
                return false;
            }
            // A delay of zero or less fires immediately. The flag is set first because the fire
            // method refuses to act without it, and that method clears it again.
            if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
            {
                AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
                return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
            }
            // A pending request is left as it is, so repeated calls don't restart the tick count.
            if (EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
            {
                return true;
            }
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
            // A new request restarts the count from the delay, e.g. a delay of 3 gives a tick
            // count of 3.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
            return true;
        }

        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            if (GetRoom() == null)
            {
                return false;
            }
            // Without a pending request nothing happens and false is returned.
            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
            {
                return false;
            }
            // The flag is cleared before the room's component is cast and called. A component of
            // another type makes the cast throw InvalidCastException.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
            ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetRoomComponent(GetRoom())).CILJHBCDBDAKOOPFNMGMBGPIPNOLFJAFKKOJ();
            return true;
        }

        internal static void InitializeRuntime()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        internal static int PopInt(object e)
        {
            // The cast throws InvalidCastException when the argument is not a message reader of
            // this type.
            return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
        }

        internal static object GetRoomComponent(object e)
        {
            // The argument must be a room; any other object makes the cast throw.
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
        }

    }
}
