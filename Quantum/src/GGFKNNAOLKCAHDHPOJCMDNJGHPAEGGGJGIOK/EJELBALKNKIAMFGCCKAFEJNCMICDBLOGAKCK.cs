/*
 * Evaluates a room-trigger condition of kind ConditionFurniIsNotSelected. It passes only when the
 * item that fired the trigger is not one of the items chosen for this condition. The constructor
 * stores the room and the owning item and creates an empty selection map. The packet handler then
 * refills that map by looking up each item id in the packet through the room's item manager. The
 * check method reads that map, so it sees whatever the most recent packet selected. Both depend on
 * the constructor having created the map first.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    internal class EJELBALKNKIAMFGCCKAFEJNCMICDBLOGAKCK : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance;

        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item;

        /// <summary>
        /// Keyed by each selected item's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO value rather than by
        /// the id read from the packet, because the check method compares against that same
        /// property.
        /// </summary>
        private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> setItems;

        /// <summary>
        /// Only read and written through its accessor pair; no logic in this class depends on it.
        /// </summary>
        private string stringData;

        private bool boolData;

        private string itemsData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return this.instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP value)
        {
            this.instance = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return this.item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF value)
        {
            this.item = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ConditionFurniIsNotSelected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return this.setItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> value)
        {
            this.setItems = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return this.stringData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string value)
        {
            this.stringData = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return this.boolData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool value)
        {
            this.boolData = value;
        }

        /// <summary>
        /// Returns a constant false whatever the stored state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return this.itemsData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string value)
        {
            this.itemsData = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EJELBALKNKIAMFGCCKAFEJNCMICDBLOGAKCK(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP instance, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            InitializeRuntime();
            this.KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(instance);
            this.BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(item);
            // Each instance gets its own map here, so the packet handler and the check method can
            // use it without a null test.
            this.FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The leading int and the string after it are read only to advance the packet to the
            // item count; both values are discarded.
            packet.PopInt();
            SkipValue(packet);

            // The old selection is emptied so that items from an earlier packet do not remain
            // selected.
            if (CountOf(this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()) > 0)
            {
                this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            }

            int count = packet.PopInt();
            for (int i = 0; i < count; i++)
            {
                // The room's item manager must be of the cast type, or the cast throws
                // InvalidCastException. Ids the manager cannot resolve come back null and are
                // skipped. For example, with a count of 2 and ids 10 and 11, where only 10
                // resolves, the map ends up holding just item 10.
                FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF selected = ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)ItemManagerOf(this.GetRoom())).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(ReadInt(packet));
                if (selected == null)
                {
                    continue;
                }

                // TryAdd returns false and leaves the map unchanged on a duplicate key, so an id
                // repeated in the packet is stored once.
                this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(selected.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, selected);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            if (Params == null)
            {
                return false;
            }

            if (Params.Length < 2)
            {
                return false;
            }

            if ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0] == null)
            {
                return false;
            }

            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF triggerItem = (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)Params[1];
            if (triggerItem == null)
            {
                return false;
            }

            // Passes when the trigger item's key is absent from the map. If items 10 and 12 are
            // selected, a trigger from item 11 returns true and one from item 10 returns false.
            // With an empty selection, every non-null trigger item passes.
            return !this.LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Keys.Contains(triggerItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SkipValue(object packet)
        {
            // Pops one string from the packet and returns it boxed, which moves the read position
            // past it.
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountOf(object items)
        {
            // Throws InvalidCastException unless the argument is the selection map's exact
            // dictionary type.
            return ((ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)items).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ItemManagerOf(object room)
        {
            // Calls the room's item-manager accessor. The caller then casts the result to the
            // lookup type.
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadInt(object packet)
        {
            // Each call consumes the next int, so the ids must be read in packet order.
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }
    }
}
