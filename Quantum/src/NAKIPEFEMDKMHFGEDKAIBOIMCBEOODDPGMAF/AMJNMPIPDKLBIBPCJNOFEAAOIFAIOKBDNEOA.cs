using System.Collections.Concurrent;

namespace NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF
{
    /// <summary>
    /// A wired box on a room item: a trigger, condition or effect that the room's wired component
    /// (PBGPEELJ…) builds for the item, saves and fires. Each value is read and written through a
    /// pair of methods, as the boxes implement it.
    /// </summary>
    public interface AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA
    {
        /// <summary>The room the box is in.</summary>
        FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom();
        void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e);

        /// <summary>The item the box stands on.</summary>
        FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
        void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e);

        /// <summary>The box's kind.</summary>
        HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO();

        /// <summary>The items selected for the box, by item id.</summary>
        ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH();
        void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e);

        /// <summary>The box's text setting.</summary>
        string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN();
        void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e);

        /// <summary>True for a trigger.</summary>
        bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK();

        /// <summary>True for the boxes that act on or test the user the trigger hands on (its item's
        /// kind, 182 condition or 183 effect, tells conditions from effects).</summary>
        bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD();

        /// <summary>The box's on/off setting.</summary>
        bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO();
        void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e);

        /// <summary>The saved form of the selected items.</summary>
        string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC();
        void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e);

        /// <summary>Reads the box's settings from the client's save packet.</summary>
        void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e);

        /// <summary>Runs the box; false when it does not fire or does not pass.</summary>
        bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params);
    }
}
