/*
 * Holds a set of room items and a mode flag, and answers whether those items are covered by
 * something with a greater height, as read by GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF, on their
 * points. The parsing method reads a mode and a list of ids from a packet, resolves each id
 * through the room's item handler, and fills _setItems. The evaluation method then picks
 * AnyItemCovered or AllItemsCovered by _requireAll. Both walk the stored items, skip any the
 * handler no longer reports, and ask the game map what lies on each of the item's points. _room
 * and _setItems must be assigned before parsing or evaluating, since both go through them.
 */
#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

#endregion

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK {
    internal class PFNEPDAHGNFKMNLIILLLFPBFPJLNABPGNFEG : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA {
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _room;

        /// <summary>
        /// Keyed by each item's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value, the same value later
        /// passed to HasItem to check the item is still in the room.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>
            _setItems;

        /// <summary>
        /// True when the parsed mode equals 1; selects AllItemsCovered instead of AnyItemCovered.
        /// </summary>
        private bool _requireAll;
        private string _itemsData;
        private string _stringData;

        /// <summary>
        /// These static helpers take plain object arguments and cast them, so a wrong argument type
        /// throws InvalidCastException; the string read here is discarded by its caller and only
        /// advances the packet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadString(object packet) {
            return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM) packet)
                .PopString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemHandler(object room) {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP) room).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
        }

        /// <summary>
        /// Returns the handler's answer for the given key; the evaluators use a false result to
        /// skip a stored item entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasItem(object itemHandler, int itemId) {
            return
                ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM) itemHandler)
                .NJOLILNJFBCADKFLCKKDKINOIFABNLDPJFBH(itemId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGameMap(object room) {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP) room).GetGameMap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearItems(object items) {
            ((ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>) items).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator) {
            return
                ((IEnumerator<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>) enumerator)
                .MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeEnumerator(object enumerator) {
            ((IDisposable) enumerator).Dispose();
        }

        /// <summary>
        /// Per-item state for AllItemsCovered: a new instance is made for each stored item, so Item
        /// stays fixed while its points are checked.
        /// </summary>
        private sealed class AllItemsClosure {
            public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF Item;

            /// <summary>
            /// Filled lazily on the first point and reused for the item's remaining points, so only
            /// one delegate is created per item.
            /// </summary>
            public Func<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF, bool> HigherPredicate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public AllItemsClosure() {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ
                    .JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsHigher(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF other) {
                return
                    other.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() >
                    GetHeight(Item);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static double GetHeight(object item) {
                return ((LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF) item).GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
            }
        }

        /// <summary>
        /// Same role as AllItemsClosure for AnyItemCovered; IsHigher reads Item's height directly
        /// instead of through a static helper.
        /// </summary>
        private sealed class AnyItemClosure {
            public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF Item;

            public Func<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF, bool> HigherPredicate;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public AnyItemClosure() {
                Initialize();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsHigher(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF other) {
                return other.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() > Item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Initialize() {
                JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ
                    .JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            }
        }

        #region Properties

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() {
            return _room;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value) {
            _room = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() {
            return _item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value) {
            _item = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() {
            return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.FIEEMCHIHAHGLBCBGOPFLFNFMEGGPMGPGCHI;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() {
            return _setItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value) {
            _setItems = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() {
            return _itemsData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value) {
            _itemsData = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() {
            return _requireAll;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value) {
            _requireAll = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() {
            return _stringData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value) {
            _stringData = value;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(
            BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet) {
            // The first integer is read and discarded so the following fields line up.
            packet.PopInt();
            var mode = packet.PopInt();
            ReadString(packet);
            // Only 1 selects all-items mode; 0, 2 or any other value selects any-item mode.
            HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(mode == 1);

            // Clearing first makes each parse replace the previous set rather than merge into it.
            if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0)
                ClearItems(LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH());

            var count = packet.PopInt();
            // A count of zero or less skips the loop and leaves the set empty.
            for (var i = 0; i < count; i++) {
                var item = ((FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)
                        GetItemHandler(GetRoom()))
                    .LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(packet.PopInt());
                // Ids the handler cannot resolve are dropped; for a repeated key TryAdd keeps the
                // first item and ignores the rest.
                if (item != null)
                    LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO,
                        item);
            }
        }

        /// <summary>
        /// Params is ignored; the result depends only on the stored items, the room and
        /// _requireAll.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params) {
            return
                !PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
                    ? AnyItemCovered()
                    : AllItemsCovered();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AllItemsCovered() {
            IEnumerator<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> enumerator = LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
                .Values.GetEnumerator();
            try {
                while (MoveNextItem(enumerator)) {
                    var closure = new AllItemsClosure();
                    closure.Item = enumerator.Current;
                    // Items that are null or no longer in the room are skipped without affecting
                    // the result.
                    if (closure.Item != null &&
                        HasItem(GetItemHandler(GetRoom()),
                            closure.Item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                        foreach (var point in closure.Item
                            .FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP()) {
                            // A point passes when at least one item the map returns there is
                            // higher than the stored item.
                            if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)
                                GetGameMap(GetRoom())).IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(
                                    point)
                                .Any(closure.HigherPredicate ??
                                     (closure.HigherPredicate =
                                         closure.IsHigher)))
                                continue;
                            // One uncovered point on any checked item fails the whole check.
                            // Example: an item at 0.5 on tiles A and B, with A holding an item at
                            // 1.0 and B only items at 0.5, fails here on B.
                            return false;
                        }
                }
            }
            finally {
                // Disposes the enumerator on every exit, including the early return false.
                if (enumerator != null) DisposeEnumerator(enumerator);
            }

            // Reached when every checked point passed, and also when the set is empty or every
            // item was skipped, so an empty set counts as covered.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AnyItemCovered() {
            using (IEnumerator<LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> enumerator =
                LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Values.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    var closure = new AnyItemClosure();
                    closure.Item = enumerator.Current;
                    if (closure.Item != null &&
                        HasItem(GetItemHandler(GetRoom()),
                            closure.Item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                        foreach (var point in closure.Item
                            .FHIIEMMKMFKNIEIBBBFOJCFFIILABMFAAJMP()) {
                            // The first covered point on any live item ends the search; in the
                            // example above, tile A alone makes this return true.
                            if (((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)
                                GetGameMap(GetRoom())).IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(
                                    point)
                                .Any(closure.HigherPredicate ??
                                     (closure.HigherPredicate =
                                         closure.IsHigher)))
                                return true;
                        }
                }
            }

            // No stored item had a covered point, which includes an empty set or one where every
            // item was skipped.
            return false;
        }
    }
}
