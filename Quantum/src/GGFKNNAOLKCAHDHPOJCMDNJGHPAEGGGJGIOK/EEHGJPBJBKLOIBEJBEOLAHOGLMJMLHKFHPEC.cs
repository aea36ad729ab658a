/*
 * Holds a reference to a room object, one item of it, and a concurrent dictionary of selected
 * items keyed by each item's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value, plus string and bool
 * fields reached through plain getter and setter pairs. The constructor stores the room and item
 * and creates an empty dictionary. FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM replaces the dictionary's
 * contents with items looked up through the room from ids read off a packet.
 * EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN answers whether a given item is among them.
 */
using System;
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    internal class EEHGJPBJBKLOIBEJBEOLAHOGLMJMLHKFHPEC : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;
        /// <summary>
        /// Keyed by each stored item's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value; created empty by
        /// the constructor and refilled by the packet handler, so readers see whatever the last
        /// packet selected.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;
        private string stringData;
        private bool boolData;
        private string itemsData;

        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return this.instance;
        }

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
        {
            this.instance = value;
        }

        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return this.item;
        }

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
        {
            this.item = value;
        }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            // Always the same constant, whatever the fields hold.
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.IACOANGCGKFDNIHFKAOGFBADIHLKCDMDCMLL;
        }

        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return this.setItems;
        }

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
        {
            this.setItems = value;
        }

        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return this.stringData;
        }

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
        {
            this.stringData = value;
        }

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return this.boolData;
        }

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
        {
            this.boolData = value;
        }

        /// <summary>
        /// Constant false, as is the next method; neither reads any field.
        /// </summary>
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return false;
        }

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return this.itemsData;
        }

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
        {
            this.itemsData = value;
        }

        public EEHGJPBJBKLOIBEJBEOLAHOGLMJMLHKFHPEC(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF roomItem)
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            this.KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(room);
            this.BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(roomItem);
            // The dictionary has to be created here because the packet handler and the check call
            // Count, Clear and Keys on it without a null test.
            this.FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The leading int and string are read only to move the packet position up to the
            // count; their values are discarded.
            packet.PopInt();
            packet.PopString();

            // Clearing first means the dictionary holds only items from this packet, never a mix
            // with earlier selections.
            if (this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0)
            {
                this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            }

            // A count of zero or below leaves the dictionary empty; otherwise exactly that many
            // ints are popped, one per loop pass.
            int count = ReadCount(packet);
            for (int i = 0; i < count; i++)
            {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selectedItem = this.GetRoom()
                            .PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO()
                            .LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(packet.PopInt());
                // Ids the room's lookup doesn't resolve are skipped. TryAdd keeps the first item
                // for a key, so if two ids resolve to items with the same key value, only the
                // first is stored.
                if (selectedItem != null)
                {
                    this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
                        .TryAdd(selectedItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selectedItem);
                }
            }
        }

        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // Needs at least two arguments; a null or short array yields false rather than an
            // exception.
            if (Params == null || Params.Length < 2)
            {
                return false;
            }
            // A non-null value that isn't a DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI makes this cast
            // throw InvalidCastException.
            if ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI) Params[0] == null)
            {
                return false;
            }
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF target = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF) Params[1];
            if (target == null)
            {
                return false;
            }
            // True only when the item's key value is in the set filled by the last packet; after a
            // packet selecting items with keys 3 and 7, an item with key 7 returns true and one
            // with key 4 false.
            return this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Keys.Contains(target.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
        }

        internal static int ReadCount(object packet)
        {
            // Accepts any object but casts it to the packet type, so anything else throws
            // InvalidCastException; pops exactly one int.
            return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM) packet).PopInt();
        }
    }
}
