/*
 * Holds one object's state behind non-inlined getter/setter pairs: a room of type
 * LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP, a main item, a concurrent item map, two delays, two flags
 * and two strings. The constructor stores the room and item, seeds _initialDelay with 100000 and
 * creates an empty item map. FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM reads ints from a
 * BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM reader to set both delays and _extraData.
 * FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD resets _delay from _initialDelay and passes items of peer
 * objects, found through the room's handler, to that handler. The static helpers at the end each
 * cast an object argument and forward one call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;


namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
    internal partial class KLMOBCONMLNBOEAHAFNHGMKGBHJFPAPJPNAL : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        #region Fields

        /// <summary>
        /// Required by FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD and by every helper call made from it,
        /// since all of them reach the handler through this room.
        /// </summary>
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;

        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;

        /// <summary>
        /// The constructor gives each instance its own empty map; the setter below can replace it
        /// with any map, including null.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _items;

        /// <summary>
        /// Written by FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM as the current _delay followed by a
        /// semicolon.
        /// </summary>
        private string _extraData;

        private bool _flag;

        /// <summary>
        /// Not set by the constructor, so it stays 0 until a setter,
        /// FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM or FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD writes it.
        /// </summary>
        private int _delay;

        private bool _secondFlag;

        private string _stringData;

        /// <summary>
        /// The value FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD copies into _delay each time it runs.
        /// </summary>
        private int _initialDelay;


        #endregion Fields

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return _room;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
        {
            _room = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return _item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            _item = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            // Returns the same enum member on every call and reads no instance state.
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.IIMAGIAMLJEKODLMCPGFFOGMKMGHECDBCJEBE;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return _items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
        {
            _items = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return _extraData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
        {
            _extraData = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return _flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
        {
            _flag = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            // GetSkipFlag reads this method, so the first loop of
            // FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD never skips an instance of this class.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
        {
            return _initialDelay;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
        {
            _initialDelay = e;
            // Setting the initial delay also overwrites the current delay with the same value.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
        {
            return _delay;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e)
        {
            _delay = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
        {
            return _secondFlag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e)
        {
            _secondFlag = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return _stringData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
        {
            _stringData = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KLMOBCONMLNBOEAHAFNHGMKGBHJFPAPJPNAL(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            InvokeStartupHook();
            _initialDelay = 100000;
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // The first int is read and discarded, so the value used is the second int in the
            // reader.
            e.PopInt();
            // For a read value of 3, m is 15000.
            int m = PopInt(e) * 5000;
            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(m / 500);
            // This overwrites the _delay that the previous call set to m / 500. With m = 15000,
            // _initialDelay ends at 30 and _delay at 3, so _delay equals the value that was read.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(m / 5000);
            // string.Concat boxes the int delay and appends ";", giving "3;" in the example above.
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG((string)Concat(EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII(), ";"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Ignores every argument and always reports success.
            // FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD tests peers and the selected object through
            // this method.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> e;
            AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA m;
            IEnumerator<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> o;

            // Each run starts _delay again from _initialDelay.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());

            // The handler returned by the room's PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF is asked for
            // a sequence of objects, with this object passed to it.
            o = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this)
            .GetEnumerator();
            try
            {
                while (o.MoveNext())
                {
                    AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA s = o.Current;
                    // Peers whose AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD returns true are passed
                    // over without the check or the item hand-off below.
                    if (GetSkipFlag(s))
                        continue;
                    // Returning here ends the whole method early. Items of peers handled before
                    // this one have already reached FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ, and the
                    // finally block still disposes the enumerator.
                    if (!s.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN())
                        return false;
                    ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetHandler(GetRoom()))
                    .FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(s.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
                }
            }
            finally {
                if (o != null)
                {
                    DisposeObject(o);
                }
            }

            // A second collection, again built by the handler for this object, feeds both the
            // selection step and the fallback loop.
            e = ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetHandler(GetRoom())).OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);
            m = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, e
            );
            // When EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG yields an object, its check result becomes
            // the method's result and the second loop does not run.
            if (m != null)
            {
                return m.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN();
            }

            o = e.GetEnumerator();
            try
            {
                while (o.MoveNext())
                {
                    AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA y = o.Current;
                    // Unlike the first loop, an object that fails the check here is only skipped
                    // and does not stop the method.
                    if (!y.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN())
                    {
                        continue;
                    }
                    // GetHandler reaches the same handler as
                    // GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF(), so this forwards y's item
                    // exactly as the first loop does.
                    HandleItem(GetHandler(GetRoom()), GetItem(y));
                }
            }
            finally {
                if (o != null)
                {
                    o.Dispose();
                }
            }
            // Reached only when every non-skipped peer in the first loop passed its check and no
            // single object was selected.
            return true;
        }
        #endregion Methods

        #region Adjacent_Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeStartupHook()
        {
            // The constructor calls this before any field is assigned.
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopInt(object e)
        {
            return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object e, object m)
        {
            // Uses the object overload of string.Concat, so a null argument adds nothing to the
            // result.
            return string.Concat(e, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSkipFlag(object e)
        {
            return ((AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandler(object e)
        {
            // Casts to the room type and returns its PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF result.
            // Callers then cast that result to PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP.
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object e)
        {
            ((System.IDisposable)e).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItem(object e)
        {
            // Returns the peer's main item as an object. HandleItem casts it back to
            // LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF.
            return ((AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HandleItem(object e, object m)
        {
            ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)e).FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);
        }
        #endregion Adjacent_Methods

    }
}
