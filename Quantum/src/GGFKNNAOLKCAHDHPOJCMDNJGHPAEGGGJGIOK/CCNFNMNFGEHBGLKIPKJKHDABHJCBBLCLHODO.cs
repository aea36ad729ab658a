/*
 * Holds a reference to a containing object from GetRoom, a single item, a concurrent set of items
 * keyed by their own id, and plain string and bool values, each with a getter and setter. The
 * loader method rebuilds the item set from a reader, resolving each id through the object returned
 * by GetRoom. The check method then walks that set and returns false as soon as any stored item
 * matches the item reported by some user who passes a containment test. The setters, especially
 * for the room reference and the dictionary, must run before loading or checking, since both
 * methods use those fields.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    internal class CCNFNMNFGEHBGLKIPKJKHDABHJCBBLCLHODO : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;
        /// <summary>
        /// Keyed by each item's own id rather than by its position in the loaded data, so the
        /// loader drops repeated ids.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;
        private string stringData;
        private bool boolData;
        private string itemsData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
        {
            instance = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            item = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            // Returns a fixed value whatever the object's state.
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.IPHBJLDDOAJFJNEGPFOGFIPOOPNPAFJMECHG;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return setItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
        {
            setItems = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return stringData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
        {
            stringData = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            // Always false; no field affects it.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            // Always false, like the method above.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return boolData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
        {
            boolData = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return itemsData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
        {
            itemsData = e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // The first int and string are read only to advance the reader; the pops below depend
            // on this exact order.
            e.PopInt();
            e.PopString();

            // Clearing makes each load replace the set rather than merge into it. The dictionary
            // must already be assigned, or Count throws NullReferenceException.
            if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0)
            {
                LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            }

            // A count of zero or less skips the loop and leaves the set empty.
            int count = e.PopInt();
            for (int i = 0; i < count; i++)
            {
                // The id is popped even when lookup fails, so the reader stays aligned for the
                // next entry; a null result stays null through the cast.
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selectedItem = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(e.PopInt());
                if (selectedItem == null)
                {
                    continue;
                }

                // TryAdd keeps the first item for a given id, so ids 5, 5, 7 produce two entries.
                LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(selectedItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selectedItem);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF current in LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values)
            {
                // Null entries and ids the manager's check rejects are ignored, so stale items
                // never cause a false result.
                if (current == null || !GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(current.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                {
                    continue;
                }

                bool flag = false;
                // Each user's reported item is compared by id with the current stored item.
                foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in GetRoom().GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
                {
                    LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF userItem = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)user.FCKIJGHGGGKNHPMCOEOFBMNJFNGIOPGKJKKK(GetRoom());
                    if (userItem == null)
                    {
                        continue;
                    }

                    if (userItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO != current.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)
                    {
                        continue;
                    }

                    // A matching item counts only if its collection contains the value this user
                    // reports.
                    if (!userItem.FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP().Contains(user.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN()))
                    {
                        continue;
                    }

                    flag = true;
                    break;
                }

                // One qualifying user is enough to fail the whole check; later stored items are
                // not examined.
                if (flag)
                {
                    return false;
                }
            }

            // Reached only when no stored item had a qualifying user.
            return true;
        }
    }
}
