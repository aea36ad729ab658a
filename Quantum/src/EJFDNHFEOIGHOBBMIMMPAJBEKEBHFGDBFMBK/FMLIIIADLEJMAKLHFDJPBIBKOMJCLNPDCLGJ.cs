/*
 * Holds a room, an item, an int-keyed concurrent item table, two strings, flags, a delay and a
 * counter, each behind get/set accessor methods. The constructor stores the room and item, creates
 * an empty table and marks the object pending. Reading from a stream sets the delay, and the delay
 * setter copies it into the counter as well. The main check method gets past its guards only while
 * the pending mark is set. It then clears the mark, restores the counter from the delay, and walks
 * two sequences from the room's PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF() object, forwarding each
 * accepted element's item to that object.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
    internal partial class FMLIIIADLEJMAKLHFDJPBIBKOMJCLNPDCLGJ : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        /// <summary>
        /// The room given to the constructor; while it is null the main method returns false and
        /// touches no other state.
        /// </summary>
        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        /// <summary>
        /// Created empty in the constructor, so each instance has its own table; a
        /// ConcurrentDictionary allows concurrent reads and writes without outside locking.
        /// </summary>
        private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _items;
        private string _stringData;
        private bool _flag;
        /// <summary>
        /// Set true by the constructor and cleared once the main method passes its guards, so that
        /// method's room walk needs a fresh true stored through the setter to run again.
        /// </summary>
        private bool _isPending;
        /// <summary>
        /// Overwritten with _delay both when the delay setter runs and each time the main method
        /// passes its guards.
        /// </summary>
        private int _counter;
        private string _extraData;
        private int _delay;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() => _room;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) => _room = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() => _item;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) => _item = e;
        /// <summary>
        /// Returns the same enum member for every instance, whatever the object's state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() => NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.HANCNCAEIFJNGFEKOAOBGBNDMDIFBLCIMLC;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() => _items;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) => _items = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() => _stringData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) => _stringData = e;
        /// <summary>
        /// Both this and the next method answer false for every instance; the main method's skip
        /// test calls the next one on each linked element, so an element of this class is never
        /// skipped by it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() => false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() => false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() => _flag;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) => _flag = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() => _delay;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
        {
            _delay = e;
            // Keeps the counter in step with the delay: after setting a delay of 5, both the delay
            // and the counter read 5.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA() => _isPending;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e) => _isPending = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII() => _counter;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e) => _counter = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() => _extraData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) => _extraData = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FMLIIIADLEJMAKLHFDJPBIBKOMJCLNPDCLGJ(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            // Runs the static hook, which forwards to an external static call, before any field is
            // set.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);
            // A new table per instance rather than one shared between objects.
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
            // Arms the main method; without this it would return false at its pending check.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // Two ints are read in order; the first only advances the stream, and the second
            // becomes the delay, so a second value of 4 leaves both delay and counter at 4.
            e.PopInt();
            int m = e.PopInt();
            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(m);
        }

        /// <summary>
        /// Accepts any arguments, including none, and always answers true; the main method uses
        /// this as the acceptance test on linked elements, effects and a handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            // No room means nothing to consult; returning here leaves the pending mark set for a
            // later call.
            if (GetRoom() == null)
            {
                return false;
            }
            // A repeat call after a completed one stops here, because the mark was cleared below.
            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
            {
                return false;
            }
            // Cleared before any room work, so the mark stays cleared even when the first loop
            // returns false partway through.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
            // Restores the counter from the delay: with a delay of 3 and the counter set to 0 in
            // between, the counter is 3 again.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());

            // Asks the room's object, cast to the type that offers these lookups, for the elements
            // it links to this instance.
            var linked = ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF()).GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this);
            using (var enumerator = linked.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var item = enumerator.Current;
                    // Elements answering true here are passed over without the acceptance test or
                    // forwarding.
                    if (item.AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD())
                    {
                        continue;
                    }
                    // The first refusing element ends the method with false; items of earlier
                    // elements stay forwarded and the effects stage never runs.
                    if (!item.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(Array.Empty<object>()))
                    {
                        return false;
                    }
                    ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF()).FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(item.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
                }
            }

            // Effects are fetched without the cast; the cast object is then asked whether one
            // handler takes charge of this instance and these effects.
            var effects = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);
            var handler = ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF()).EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, effects);
            if (handler != null)
            {
                // The handler's answer becomes the result, and no effect is forwarded one by one.
                return handler.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(Array.Empty<object>());
            }

            using (var enumerator = effects.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var effect = enumerator.Current;
                    // Unlike the first loop, a refusing effect is only skipped, so this stage
                    // cannot make the method return false.
                    if (!effect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(Array.Empty<object>()))
                    {
                        continue;
                    }
                    ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF()).FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ(effect.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
                }
            }

            // Reached when every linked element was skipped or accepted and no handler was found.
            return true;
        }

        /// <summary>
        /// Fixed answer: always true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM() => true;
        /// <summary>
        /// Fixed answer: always false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL() => false;
        /// <summary>
        /// Forwards to an external static call; the constructor runs this before anything else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL() => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        /// <summary>
        /// Object-typed form of the main method's step that reads the room's object; a non-null
        /// argument of another type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object dke(object e) => ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
        /// <summary>
        /// Object-typed read of an element's item, as done before each forwarding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object dkf(object e) => ((NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
        /// <summary>
        /// Advances an enumerator passed as object, as the main method's while loops do.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool dkg(object e) => ((System.Collections.IEnumerator)e).MoveNext();
        /// <summary>
        /// Disposes an enumerator passed as object, matching the end of each using block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void dkh(object e) => ((IDisposable)e).Dispose();
        /// <summary>
        /// Object-typed form of forwarding an item to the room's object, the step taken for each
        /// accepted element or effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object e, object m) => ((MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM.PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)e).FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);
    }
}
