/*
 * Holds an executable room entry: a room reference, an item, an int-keyed item dictionary, string
 * and bool data, a one-shot requested flag, and a delay with a tick counter, all read and written
 * through accessor pairs. Setting the delay also reloads the tick counter to the same value.
 * FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD runs only when a room is set and the requested flag is on.
 * It clears the flag, reloads the counter, and tests the room handler's conditions for this entry.
 * It then runs either a returned addon or each effect, passing items to the handler.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System;
using System.Collections;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using MJHAFKFNBLEAMDDFGIAEFEPLHJMDELCCMDEM;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace EJFDNHFEOIGHOBBMIMMPAJBEKEBHFGDBFMBK
{
    class PHPEKMEBCOMGEGDJEFHHJKMPBICLNPKPKAAI : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA , EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {

        /// <summary>
        /// When null, FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD returns false before touching any other
        /// state.
        /// </summary>
        LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _items;
        string _stringData;
        bool _boolData;
        /// <summary>
        /// One-shot gate: FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD clears it before doing any work, so
        /// a second call runs nothing until it is set true again.
        /// </summary>
        bool _requested;
        /// <summary>
        /// Reset to the delay both when the delay is set and at the start of every run that passes
        /// the gate.
        /// </summary>
        int _tickCount;
        string _itemsData;
        int _delay;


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
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            // Returns the constant 17 as this enum, whatever the instance state.
            return (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)17;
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
            return _stringData;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
        {
            _stringData = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            // Conditions whose version of this method returns true are skipped by the loop in
            // FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD; this class always answers false.
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return _boolData;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
        {
            _boolData = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
        {
            return _delay;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
        {
            _delay = e;
            // Keeps the counter in step with the new delay, so a later change to the delay starts
            // counting from the full value.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
        {
            return _requested;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e)
        {
            _requested = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
        {
            return _tickCount;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e)
        {
            _tickCount = e;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return _itemsData;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
        {
            _itemsData = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // The delay is the popped value times ten. For example, 3 becomes 15000, and 15000 /
            // 500 gives 30. Values above 429496 overflow the product, which wraps in the default
            // unchecked context.
            int delay = GetDelayValue(e) * 5000;
            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(delay / 500);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Ignores its arguments and always reports success.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD()
        {
            if (GetRoom() == null)
                return false;

            if (!EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
                return false;

            // The flag is cleared before the conditions are checked, so a failing condition still
            // consumes the request.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
            // Reloads the counter from the delay, e.g. a delay of 30 sets the counter to 30.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());

            // Conditions come from the room's handler, cast to
            // PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP. A handler of another type throws
            // InvalidCastException.
            foreach (AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA condition in ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetHandler(GetRoom())).GADODHNJAMPOPGLCKCHAKPIGGAPGHDEOEDJK(this))
            {
                if (condition.AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD())
                    continue;

                // The first condition that returns false ends the run with false. At that point
                // the flag is already cleared and no effect has run.
                if (!condition.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(Array.Empty<object>()))
                    return false;

                // Each passing condition hands its item to the room handler before the next
                // condition is checked.
                HandleItem(GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF(), GetItem(condition));
            }

            ICollection<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> effects = ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)GetHandler(GetRoom())).OAHFJLOGOHMOKIPACMOJHEPEICCNJHJIIDAI(this);
            // The handler may pick a single entry from the effect list given this instance. When
            // it does, only that entry runs and its result is returned.
            AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA addon = GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().EDCIOAMMNLFJPJIKDLNFKBBIBCJKCOPEOFLG(this, effects);
            if (addon != null)
                return addon.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(Array.Empty<object>());

            // Iterated by hand, with the try/finally taking the place of a foreach, so the
            // enumerator is still disposed if an effect throws.
            IEnumerator<AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA> enumerator = effects.GetEnumerator();
            try
            {
                while (MoveNextEnumerator(enumerator))
                {
                    AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA effect = enumerator.Current;
                    // An effect that returns false is skipped and the loop continues. Unlike a
                    // condition, it does not stop the run.
                    if (!effect.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(Array.Empty<object>()))
                        continue;

                    HandleItem(GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF(), effect.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
                }
            }
            finally
            {
                if (enumerator != null)
                    DisposeEnumerator(enumerator);
            }
            // Reached even when no effect succeeded; true here only means the gate and all
            // conditions passed.
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool AlwaysTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool AlwaysFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static int GetDelayValue(object e)
        {
            // Consumes one integer from the message, so the caller must read fields in the order
            // they were written.
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static object GetHandler(object e)
        {
            // Returns the room's handler as object; callers cast it to
            // PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP.
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static object GetItem(object e)
        {
            // Reads the item held by a condition or effect.
            return ((AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA)e).NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void HandleItem(object e, object m)
        {
            ((PBGPEELJJIIJGBEHECDCPGAKLDDEIEEADJBP)e).FHMLDAFHJOPDEBABKDJFMJINDGIJGJGGGPBJ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool MoveNextEnumerator(object e)
        {
            // Uses the non-generic MoveNext, so any IEnumerator works here.
            return ((System.Collections.IEnumerator)e).MoveNext();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void DisposeEnumerator(object e)
        {
            ((System.IDisposable)e).Dispose();
        }

    }
}
