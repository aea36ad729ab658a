/*
 * Holds a room, its own item, a string and a set of room items keyed by item id. It loads the set
 * and string from a packet, and on execution picks one item from the set at random for the room
 * user the string names. The constructor stores the room and item and starts the set empty. The
 * packet loader then replaces the set's contents and the string, and the executing method reads
 * both. The static helpers cast their object arguments to concrete types and throw
 * InvalidCastException when given any other type.
 */
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK {
    internal partial class BIHOCMOGOCAPPFHNEBHFGGEEPHBPBBNPBEHH : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA {
        /// <summary>
        /// The per-instance hook the constructor calls; the box needs nothing from it.
        /// </summary>
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }

        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;
        /// <summary>
        /// Keyed by each item's id, so a repeated id keeps the first item added; the constructor
        /// makes it empty and the loader clears and refills it.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;
        /// <summary>
        /// Used on execution to look up the room user; a null or empty value makes execution return
        /// false.
        /// </summary>
        private string stringData;
        private bool boolData;
        private string itemsData;

        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() {
            return room;
        }

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value) {
            room = value;
        }

        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() {
            return item;
        }

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value) {
            item = value;
        }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() {
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.AJCFHEJIFGOFKMPMFODIKLJCHJNKFLFEEPBA;
        }

        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() {
            return setItems;
        }

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value) {
            setItems = value;
        }

        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() {
            return stringData;
        }

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value) {
            stringData = value;
        }

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() {
            return boolData;
        }

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value) {
            boolData = value;
        }

        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() {
            return false;
        }

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() {
            return false;
        }

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() {
            return itemsData;
        }

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value) {
            itemsData = value;
        }

        public BIHOCMOGOCAPPFHNEBHFGGEEPHBPBBNPBEHH(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item) {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(room);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
            // The set must exist before the loader or executor runs, since both read its Count
            // directly.
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
        }

        /// <summary>
        /// Reads an int that is discarded, then the string, a count and that many item ids, in that
        /// order, so the packet must be written in the same order.
        /// </summary>
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet) {
            packet.PopInt();
            string data = packet.PopString();
            if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0) {
                LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            }
            // A count of zero or less leaves the set empty; each id is resolved through the room's
            // item handler, and ids it resolves to null are skipped.
            int count = packet.PopInt();
            for (int i = 0; i < count; i++) {
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetHandlerItem(GetItemHandler(GetRoom()), ReadPacketInt(packet));
                if (selected != null) {
                    // TryAdd ignores an item whose id is already present, so a duplicated id in
                    // the packet keeps only one entry.
                    LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
                }
            }
            // The string is stored only after the set has been rebuilt.
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(data);
        }

        /// <summary>
        /// Returns true only when a user matching the stored string is found, at least one set item
        /// is still known to the room's item handler, and the game map exists; the arguments are
        /// not read.
        /// </summary>
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params) {
            if (IsNullOrEmptyString(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN())) {
                return false;
            }
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = GetRoom().GetRoomUserManager().BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN());
            if (user == null) {
                return false;
            }
            // A new Random is made on each call, and ordering by its values shuffles the
            // candidates, so with items 3, 7 and 9 any of them may come first.
            Random random = new Random();
            List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> candidates = LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values.OrderBy(x => random.Next()).ToList();
            if (CountItems(candidates) == 0) {
                return false;
            }
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected = candidates.First();
            if (selected == null) {
                return false;
            }
            // Loops until the picked item's id is known to the room's item handler; each miss also
            // removes the item from the stored set, so later calls skip it too.
            while (!GetRoom().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO)) {
                // The missing piece is taken out of candidates on the next line whether or not
                // TryRemove still found it in the stored set.
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF removed;
                LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryRemove(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out removed);
                candidates.Remove(selected);
                // Running out of items in either the stored set or the local list ends execution
                // with false.
                if (CountSetItems(LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()) == 0) {
                    return false;
                }
                if (CountItems(candidates) == 0) {
                    return false;
                }
                selected = candidates.First();
                if (selected == null) {
                    return false;
                }
            }
            if (GetRoom().GetGameMap() == null) {
                return false;
            }
            // The chosen item is handed to the user only after the game map check passes.
            user.BAMMHJHMIHDJJIABHBDGKFHILFLJFFGIDBFD(selected);
            // Negates the item id before passing it on, so id 42 becomes -42.
            ApplyToTarget(user.IHDPGOIFNEFBJEAEHFGEMHMBMICLAFPJDKPF, selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO * -1);
            return true;
        }

        /// <summary>
        /// Returns the room's item handler, the same object the execution loop checks item ids
        /// against.
        /// </summary>
        internal static object GetItemHandler(object room) {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
        }

        internal static int ReadPacketInt(object packet) {
            return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }

        internal static object GetHandlerItem(object handler, int id) {
            return ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)handler).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(id);
        }

        internal static bool IsNullOrEmptyString(object value) {
            return string.IsNullOrEmpty((string)value);
        }

        internal static int CountItems(object list) {
            return ((List<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)list).Count;
        }

        /// <summary>
        /// Counts the stored set itself, not the shuffled local list counted by CountItems.
        /// </summary>
        internal static int CountSetItems(object dictionary) {
            return ((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)dictionary).Count;
        }

        /// <summary>
        /// Casts the target to its concrete type and passes the value through unchanged.
        /// </summary>
        internal static void ApplyToTarget(object target, int value) {
            ((DGNPFEAGAGBJILIGAJBCBIBPOJBMLGNNGIHM)target).IJHNHGKHEDNFDLBMIELJOEOAEOALCDEOKDNB(value);
        }
    }
}
