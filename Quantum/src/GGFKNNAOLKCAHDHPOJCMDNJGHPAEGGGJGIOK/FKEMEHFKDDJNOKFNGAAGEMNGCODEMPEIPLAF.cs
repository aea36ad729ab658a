/*
 * Stores one configured number as text and tests whether a given user's looked-up value equals it.
 * FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM reads that number from a packet into the string field, and
 * EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN later parses it back. The check can only succeed once a
 * room has been set through KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP and the string has been filled.
 * The other members are plain getters and setters over fields, a fixed type value and two constant
 * flags.
 */
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;

namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK
{
    internal class FKEMEHFKDDJNOKFNGAAGEMNGCODEMPEIPLAF : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        private FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP _instance;
        private FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF _item;
        private ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> _setItems;
        /// <summary>
        /// Holds the number as decimal text; the check fails whenever it is null, empty or not a
        /// valid int.
        /// </summary>
        private string _stringData;
        private bool _boolData;
        private string _itemsData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom() => _instance;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e) => _instance = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() => _item;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e) => _item = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() => NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.ActorInTeam;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH() => _setItems;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e) => _setItems = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN() => _stringData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e) => _stringData = e;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO() => _boolData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e) => _boolData = e;

        /// <summary>
        /// Constant false; no field affects it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK() => false;
        /// <summary>
        /// Constant true; no field affects it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC() => _itemsData;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e) => _itemsData = e;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The first int is read only to advance past it, so the second value is the one
            // stored; for packet ints 5 then 2 the string becomes "2".
            packet.PopInt();
            int team = packet.PopInt();
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(team.ToString());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // A call with no arguments fails at once instead of indexing an empty array.
            if (Params.Length == 0)
                return false;

            // A missing room or an unset number fails before any argument is cast.
            if (GetRoom() == null || string.IsNullOrEmpty(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()))
                return false;

            // A non-null argument of another type makes this cast throw InvalidCastException,
            // while null passes the cast and is rejected just below.
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)Params[0];
            if (user == null)
                return false;

            // Looks up the user's entry in the room by id; no entry gives null and a false result.
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI team = GetRoom().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(user.GetId());

            if (team == null)
                return false;

            // Text such as "abc" cannot be parsed, so the check returns false instead of throwing.
            if (!int.TryParse(NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(), out int n))
                return false;

            // The field is cast to int before comparing, so stored "2" matches a field value of 2
            // and yields true.
            return n == (int)team.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL;
        }
    }
}
