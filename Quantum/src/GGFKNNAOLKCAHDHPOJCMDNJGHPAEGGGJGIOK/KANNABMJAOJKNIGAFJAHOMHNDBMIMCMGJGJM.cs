/*
 * Holds an instance reference, an item, an int-keyed concurrent map of items, and string and bool
 * values, each behind a plain getter and setter pair. The read method pops two integers from the
 * reader argument, drops the first and stores the second as decimal text. The check method parses
 * that stored text back to an int and compares it with a value taken from its first argument, so
 * the read must run before the check can return true.
 */
using System.Collections.Concurrent;


namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
#pragma warning disable
    
    class KANNABMJAOJKNIGAFJAHOMHNDBMIMCMGJGJM : NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {

        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP 
            _instance;
        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP 
            GetRoom() { return _instance; }
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) 
            { _instance = e; }

        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF 
            _item;
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF 
            NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() { return _item; }
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) 
            { _item = e; }

        private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> 
            _setItems;
        /// <summary>
        /// Returns the same fixed member of the base namespace's type on every call, whatever the
        /// object's state.
        /// </summary>
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() { return NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.KGOEJHFKDEHJLKDBOLELCCJMJIMPGBGHLHLB; }
        public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() { return _setItems; }
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) 
            { _setItems = e; }

        private string 
            _stringData;
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() { return _stringData; }
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) { _stringData = e; }
        private bool 
            _boolData;
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() { return _boolData; }
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) { _boolData = e; }
        /// <summary>
        /// Both results are constant: this one always false, the next always true, with no use of
        /// any field.
        /// </summary>
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() { return false; }
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() { return true; }

        private string
            _itemsData;
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() { return _itemsData; }
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) { _itemsData = e; }
        
        /// <summary>
        /// Pops two integers in order: the first through ReadInteger, whose result is dropped, then
        /// the second, which becomes the stored string; a reader holding 3 then 42 leaves "42".
        /// </summary>
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            ReadInteger(e);
            int 
                value = e.PopInt();
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(value.ToString());
        }

        /// <summary>
        /// Returns true only when there is at least one argument, the stored string is non-empty,
        /// and the first argument, cast to the player type and non-null, yields a value equal to
        /// the stored string parsed as int. With "42" stored, a player giving 42 returns true and
        /// one giving 41 returns false. A first argument of another type throws
        /// InvalidCastException.
        /// </summary>
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI
                player;

            if (Params.Length == 0)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
            {
                player = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
                if (player != null)
                {
                    if (((JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL.NLIPFMMBDKMPHJFPOJPKAKJBCFLKLFMDJOFG)player.NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF()).JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() == int.Parse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Takes object, but the cast throws InvalidCastException unless the argument is the reader
        /// type; each call consumes one integer.
        /// </summary>
        internal static int ReadInteger(object e)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
        }
    }
}
