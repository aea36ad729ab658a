/*
 * Stores a room, a client and a client map, and checks whether a value read from the room falls
 * inside a stored minimum and maximum. The bounds come from an incoming message and are kept as
 * one "min;max" string in range. The check parses that string each time it runs, so range must be
 * set before the check can pass. The constructor fills the room and client, and always starts with
 * an empty client map.
 */
#pragma warning disable
using System;using System.Collections.Concurrent;using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
namespace GGFKNNAOLKCAHDHPOJCMDNJGHPAEGGGJGIOK 
{
    internal class LEIHMNGPGJEPPHEMHMKLKJHCABILFNHIENMJ : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP user;

        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF client;

        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> clients;

        /// <summary>
        /// Stored in the form "min;max". While this is null or empty, the range check returns
        /// false.
        /// </summary>
        private string range;

        private bool enabled;

        private string data;

        /// <summary>
        /// The reader discards the first popped int and joins the next two with ";". For example,
        /// pops of 0, 2 and 5 give range "2;5". The check then returns true when the room value is
        /// between Min and Max, both ends included: with "2;5", a room value of 3 passes and 6
        /// fails. The type reported is RANGE_CHECK. Two of the bool methods always return false.
        /// The constructor runs the static call before it sets any field.
        /// </summary>
        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom(){return user;}public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e){user = e;}public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(){return client;}public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e){client = e;}public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO(){return HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP.RANGE_CHECK;}public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH(){return clients;}public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e){clients = e;}public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN(){return range;}public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e){range = e;}public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK(){return false;}public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD(){return false;}public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO(){return enabled;}public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e){enabled = e;}public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC(){return data;}public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e){data = e;}public LEIHMNGPGJEPPHEMHMKLKJHCABILFNHIENMJ(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m){JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);;BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);;FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());;}public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e){e.PopInt();MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(e.PopInt() + ";" + e.PopInt());}public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params Object[] Params){if (System.String.IsNullOrEmpty(this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN())){return false;}var splitdata = this.NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN().Split(';');int Min = Int32.Parse(splitdata[0]);int Max = Int32.Parse(splitdata[1]);if (this.GetRoom().DCHILFGDPMCEGAFJCLLIJMAHKKJHMLBOBJCO() < Min){return false;}return this.GetRoom().DCHILFGDPMCEGAFJCLLIJMAHKKJHMLBOBJCO() <= Max;}
    }
}
