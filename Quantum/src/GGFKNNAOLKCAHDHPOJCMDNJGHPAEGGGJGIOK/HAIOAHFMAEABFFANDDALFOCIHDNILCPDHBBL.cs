/*
 * Holds a room, a main item, a set of selected items and two strings, and checks those selected
 * items against stored snapshots. The reading method pulls three flag ints and a list of item ids
 * from a message, resolves each id through the room's item manager into the shared dictionary, and
 * stores the flags as "state;rotation;position". The checking method then parses the snapshot
 * text, entries like "id:a,b,c,d,e", and returns true only when no resolved entry matches on any
 * enabled flag. The snapshot text must be set through its setter before checking; the dictionary
 * must be filled by the reading method.
 */
using System;
using System.Collections.Concurrent;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    internal partial class HAIOAHFMAEABFFANDDALFOCIHDNILCPDHBBL : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;
        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        /// <summary>
        /// Keyed by each item's own id, so an id listed twice in a message is stored once.
        /// </summary>
        private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;

        /// <summary>
        /// Three ';'-separated parts, each used as an on/off flag where only the value 1 counts as
        /// on.
        /// </summary>
        private string _settings;

        private bool _boolean;
        /// <summary>
        /// Snapshot text: ';'-separated entries of "id:v0,v1,v2,v3,v4", read positionally by the
        /// checking method.
        /// </summary>
        private string _itemsData;

        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return _room;
        }

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
        {
            _room = e;
        }

        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return _item;
        }

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            _item = e;
        }

        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            // Always reports the same fixed kind value, whatever the instance state.
            return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.NEKECHBCAGPKCGOMEEIFCFLLPDBLPAINGBG;
        }

        public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return _setItems;
        }

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
        {
            _setItems = e;
        }
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return _settings;
        }

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
        {
            _settings = e;
        }

        /// <summary>
        /// Always false, as is the next method.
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
            return _boolean;
        }

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
        {
            _boolean = e;
        }

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return _itemsData;
        }

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
        {
            _itemsData = e;
        }

        public HAIOAHFMAEABFFANDDALFOCIHDNILCPDHBBL(
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room,
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item
        )
        {
            // Runs before the instance hook and before any field is assigned.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(room);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
            // Starting with an empty dictionary lets the reading method call Count and Clear
            // without a null check.
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // Replaces, not merges: earlier selections are dropped before the new list is read.
            if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0)
            {
                LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            }

            // The first int in the message is read and discarded, so the next three line up as the
            // flags.
            ReadInt(e);
            int state = ReadInt(e);
            int rotation = e.PopInt();
            int position = e.PopInt();

            // A string sits between the flags and the item count; it is popped only to advance the
            // reader.
            PopString(e);

            int count = e.PopInt();
            for (int i = 0; i < count; i++)
            {
                // Each id is looked up in the room's item manager at read time; ids that resolve
                // to null are skipped.
                FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected = (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)
                    GetItem(GetItemManager((object)GetRoom()), ReadInt(e));
                if (selected != null)
                {
                    // TryAdd keeps the first item when two ids resolve to the same key.
                    LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
                }
            }

            // For example state 1, rotation 0, position 1 stores "1;0;1".
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG((string)Concat((object)new object[] { state, ";", rotation, ";", position }));
        }

        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // A missing setting, all flags off, or an empty selection all fail the check rather
            // than pass vacuously.
            if (IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
            {
                return false;
            }

            if (NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() == "0;0;0")
            {
                return false;
            }

            if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count == 0)
            {
                return false;
            }

            // The snapshot text is walked, not the dictionary; its items are looked up again by
            // the id before ':'.
            string[] entries = BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC().Split(';');
            for (int i = 0; i < entries.Length; i++)
            {
                string entry = entries[i];
                if (string.IsNullOrEmpty(entry))
                {
                    continue;
                }

                FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF current =
                    (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)
                    GetItem(
                        GetItemManager((object)GetRoom()),
                        ToInt32(((string[])Split(entry, new char[] { ':' }))[0])
                    );

                if (current == null)
                {
                    continue;
                }

                // The part after ':' is split on ','; indices 0 to 4 are used below, so fewer than
                // five values throws IndexOutOfRangeException once a flag reaches them.
                string[] data = (string[])Split(((string[])Split(entry, new char[] { ':' }))[1], new char[] { ',' });

                // With settings "1;0;1" and entry "7:3,4,0.5,2,abc", item 7 whose string field
                // equals "abc" makes the check fail here.
                if (ParseInt(((string[])Split(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), new char[] { ';' }))[0]) == 1 &&
                    StringEquals(current.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO, data[4]))
                {
                    return false;
                }

                // Second flag compares the item's int field with v3, parsed by Convert.ToInt32.
                if (ParseInt(((string[])Split(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), new char[] { ';' }))[1]) == 1 &&
                    current.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == Convert.ToInt32(data[3]))
                {
                    return false;
                }

                // Third flag needs all three values to match at once; v2 is parsed as a double
                // with the current culture, so a '.' decimal point depends on that culture.
                if (ParseInt(((string[])Split(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), new char[] { ';' }))[2]) == 1 &&
                    current.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() == ToInt32(data[0]) &&
                    current.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() == ToInt32(data[1]) &&
                    current.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() == ToDouble(data[2]))
                {
                    return false;
                }
            }

            // Reached only when every entry either was skipped or matched on no enabled flag.
            return true;
        }

        /// <summary>
        /// Always true; the method below always false.
        /// </summary>
        internal static bool DHDDMPMBFOFEOFJJDLELKJNIFNHJPJLKDAFM()
        {
            return true;
        }
        internal static bool HMDPOEFDIBJKGAIIKODAJBEOOKPIKBLDDPLL()
        {
            return false;
        }
        /// <summary>
        /// These helpers cast their object argument to the expected type and forward the call; an
        /// argument of any other type throws InvalidCastException.
        /// </summary>
        internal static int ReadInt(object e)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
        }
        internal static object PopString(object e)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopString();
        }

        internal static object GetItemManager(object e)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
        }

        /// <summary>
        /// Returns whatever the item manager gives for the id; callers cast it and treat null as
        /// not found.
        /// </summary>
        internal static object GetItem(object e, int m)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)e).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(m);
        }

        internal static object Concat(object e)
        {
            return string.Concat((object[])e);
        }

        internal static bool IsNullOrEmpty(object e)
        {
            return string.IsNullOrEmpty((string)e);
        }

        /// <summary>
        /// Used with one separator char at a time; empty pieces are kept, which the checking loop
        /// skips.
        /// </summary>
        internal static object Split(object e, object m)
        {
            return ((string)e).Split((char[])m);
        }

        /// <summary>
        /// Convert.ToInt32 turns a null string into 0 rather than throwing.
        /// </summary>
        internal static int ToInt32(object e)
        {
            return Convert.ToInt32((string)e);
        }

        /// <summary>
        /// Unlike ToInt32 above, int.Parse throws on a null string, and both throw FormatException
        /// on non-numeric text.
        /// </summary>
        internal static int ParseInt(object e)
        {
            return int.Parse((string)e);
        }

        internal static bool StringEquals(object e, object m)
        {
            // Ordinal string equality; two nulls compare equal.
            return (string)e == (string)m;
        }

        internal static double ToDouble(object e)
        {
            return Convert.ToDouble((string)e);
        }
    }
}
