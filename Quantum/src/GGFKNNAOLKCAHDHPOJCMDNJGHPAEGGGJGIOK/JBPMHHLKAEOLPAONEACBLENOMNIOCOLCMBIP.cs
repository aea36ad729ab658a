/*
 * Holds three comparison flags and a set of items, and checks whether items still match saved
 * snapshots. FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM reads a packet in a fixed order, fills
 * `_setItems` with items resolved through `_room`'s handler, and stores the flags in `_stringData`
 * as "state;rotation;position". EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN reads those flags back and
 * walks the ';'-separated entries of `_itemsData`, comparing each found item with its
 * comma-separated snapshot. It returns false while `_stringData` is empty or `_setItems` has no
 * items, so the packet reader has to run first.
 */
using System.Collections.Concurrent;
using log4net.Repository.Hierarchy;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System;
using System.Collections.Generic;
using System.Linq;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    class JBPMHHLKAEOLPAONEACBLENOMNIOCOLCMBIP : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        /// <summary>
        /// `_room` supplies the item handler used to resolve ids in both the packet reader and the
        /// check, so it must be set before either runs.
        /// </summary>
        LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        /// <summary>
        /// Keyed by each item's id property, and TryAdd keeps the first item for a repeated id. The
        /// check uses only its count.
        /// </summary>
        ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
        /// <summary>
        /// Holds three ints as "state;rotation;position", e.g. "1;0;1". Each position switches on
        /// one group of comparisons in the check.
        /// </summary>
        string _stringData;
        bool _boolData;
        /// <summary>
        /// Entries are separated by ';' and each reads "id:f0,f1,f2,f3,f4". It is set only through
        /// its setter, never by the packet reader.
        /// </summary>
        string _itemsData;
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() => _room;
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) => _room = e;
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() => _item;
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) => _item = e;
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() => HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.IMFINJMMIKANNNPLMBCLJPJLDEPKFEGNGECM;
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() => false;
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() => false;
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() => _setItems;
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) => _setItems = e;
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() => _stringData;
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) => _stringData = e;
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() => _boolData;
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) => _boolData = e;
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() => _itemsData;
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) => _itemsData = e;
        /// <summary>
        /// InitializeRuntime runs before any field is set, and `_setItems` starts empty so the
        /// count checks never see null.
        /// </summary>
        public JBPMHHLKAEOLPAONEACBLENOMNIOCOLCMBIP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            InitializeRuntime();
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(room);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
        }
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // Clears earlier items so that a second read replaces the set instead of adding to it.
            if (CountItems(LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()) > 0)
            {
                ClearItems(LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH());
            }
            // Reads are positional, so this first int is popped only to move past it. Removing it
            // would shift every later value.
            e.PopInt();
            int state = e.PopInt();
            int rotation = ReadInt(e);
            int position = e.PopInt();
            // The string is read and dropped for the same reason.
            ReadString(e);
            int count = ReadInt(e);
            // A count of zero or less adds nothing and leaves `_setItems` empty, so the check
            // returns false.
            for (int i = 0; i < count; i++)
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)GetItemHandler(GetRoom())).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(e.PopInt());
                // Ids the handler does not resolve are skipped, so `_setItems` can end up holding
                // fewer items than count.
                if (item == null)
                    continue;
                LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
            }
            // State 1, rotation 0 and position 1 give "1;0;1".
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG((string)Concat(new object[] { state, ";", rotation, ";", position }));
        }
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // The check fails at once when the flags are missing, when all three are off, or when
            // there are no items.
            if (IsEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
                return false;
            if (NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() == "0;0;0")
                return false;
            if (CountItems(LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()) == 0)
                return false;
            // "10:3,4,0.5,2,on;11:…" gives the entries "10:3,4,0.5,2,on" and "11:…". The empty
            // entry left by a trailing ';' is skipped.
            string[] entries = (string[])SplitString(BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(), new char[] { ';' });
            for (int index = 0; index < entries.Length; index++)
            {
                string entry = entries[index];
                if (IsEmpty(entry))
                    continue;
                // The text before ':' is the item id. An item that is not found is skipped, not
                // counted as a mismatch.
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)GetItemHandler(GetRoom())).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(System.Convert.ToInt32(((string[])SplitString(entry, new char[] { ':' }))[0]));
                if (item == null)
                    continue;
                // "10:3,4,0.5,2,on" gives ["3","4","0.5","2","on"]. Index 4 is the string field,
                // index 3 an int, and indexes 0 to 2 feed the third group.
                string[] snapshot = (string[])SplitString(entry.Split(new char[] { ':' })[1], new char[] { ',' });
                // The flags are split again for each entry. The first flag turns on the string
                // comparison against snapshot[4].
                if (int.Parse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split(new char[] { ';' })[0]) == 1)
                {
                    // A snapshot with fewer than five fields throws inside the try. The empty
                    // catch swallows the error, so this comparison counts as passed.
                    try
                    {
                        if (Differs(item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, snapshot[4].ToString()))
                            return false;
                    }
                    catch
                    {
                    }
                }
                // The second flag compares an int property with snapshot[3], and index or format
                // errors are swallowed the same way.
                if (int.Parse(((string[])SplitString(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), new char[] { ';' }))[1]) == 1)
                {
                    try
                    {
                        if (item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI != System.Convert.ToInt32(snapshot[3]))
                            return false;
                    }
                    catch
                    {
                    }
                }
                // When the third flag is not 1 this entry is finished and the loop moves to the
                // next one.
                if (ParseInt(((string[])SplitString(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), new char[] { ';' }))[2]) != 1)
                    continue;
                try
                {
                    // The first mismatch among these three values ends the whole check with false.
                    // A short or unparsable snapshot is ignored.
                    if (item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() != System.Convert.ToInt32(snapshot[0]))
                        return false;
                    if (item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() != System.Convert.ToInt32(snapshot[1]))
                        return false;
                    if (item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() != ToDouble(snapshot[2]))
                        return false;
                }
                catch
                {
                }
            }
            // Reached when no found item failed an enabled comparison, including the case where
            // every entry was skipped.
            return true;
        }
        internal static bool ReturnsTrue()
        {
            return true;
        }
        internal static bool ReturnsFalse()
        {
            return false;
        }
        internal static void InitializeRuntime() => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        /// <summary>
        /// Each helper takes object and casts it back, so an argument of any other type throws
        /// InvalidCastException.
        /// </summary>
        internal static int CountItems(object e) => ((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Count;
        internal static void ClearItems(object e) => ((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)e).Clear();
        internal static int ReadInt(object e) => ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
        internal static object ReadString(object e) => ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopString();
        internal static object GetItemHandler(object e) => ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
        /// <summary>
        /// Each int is formatted with its own ToString and joined to the literal ";" parts with no
        /// other separator.
        /// </summary>
        internal static object Concat(object e) => string.Concat((object[])e);
        internal static bool IsEmpty(object e) => string.IsNullOrEmpty((string)e);
        internal static object SplitString(object e , object m) => ((string)e).Split((char[])m);
        internal static bool Differs(object e , object m) => (string)e != (string)m;
        internal static int ParseInt(object e) => int.Parse((string)e);
        internal static double ToDouble(object e) => System.Convert.ToDouble((string)e);
    }
}
