/*
 * Holds a room reference, an owning item, two enum settings, two flags, two integer counters, a
 * string and a map of selected items. FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM rebuilds most of this
 * state from a message. It reads two setting values and passes them through the ';'-joined form
 * that MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG parses and NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN
 * produces. It then resolves each listed id through the room, keeps the items that pass the room's
 * check, and stamps each kept item with the first setting. The last integer read becomes the
 * KJBPCAHGHHJOMKNLOINJJMPOODAKEGLFHCJH count. EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN then uses the
 * map, that count and the OGFBFNFPABKFGGFPNFLIKLCMNJHDBGOLFHPO flag to decide its result and when
 * to reset the FPADPDGPKMHJMIJIDOJEIPDMODBNLFJOAOAM counter.
 */
using System;
using System.Collections.Generic;
using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System.Collections.Concurrent;
using FOGNGMKBCCKEJFEICLDFBMMALBGJHLNOLJKL;

namespace GDNOPHAPCIBPMIDCCMMLAHFJNMMJBGGNFLJK
{
    internal partial class BEOONHOELFAGHCLDFNMFOHLJJGDPBILKBOJA : AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA, EFCAKAMADBCDMNOKOGCANJLPBDAIKIPCGEFG
    {
        private LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP CBBPPLBDAJGAOJOMGAFFGCKNFAAJELAJCMPK;
        private LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF BCDPLAGGEMJPAKBLFFHOCKCEOCHHHFLEIDJH;
        private NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM OEEPKBKOEIEJDHDEBJHPIOOIGFNPDANMAGGB;
        private KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH FMDBCLBDABADPEKLIKJOLMFNHAMIPNIHLAAA;
        /// <summary>
        /// Items keyed by their own LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO id; filled only by the
        /// load method, which empties it at the start of each load.
        /// </summary>
        private ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> PCJFHGLFECBKJCGFACAOJFLENFHGGCKDFKLA;
        private bool JPLFFEEDIMKFMGFLFDFIODFJKHFHIPGAJJAM;
        /// <summary>
        /// Starts false; EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN sets it, and once it is set later
        /// calls return true without touching the counter.
        /// </summary>
        private bool OGFBFNFPABKFGGFPNFLIKLCMNJHDBGOLFHPO;
        /// <summary>
        /// Set one above the count by OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM, but equal to the count
        /// by the constructor and by EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN.
        /// </summary>
        private int FPADPDGPKMHJMIJIDOJEIPDMODBNLFJOAOAM;
        private string BNMFJGIFOOFNNPEIBKMMOFMPOMCOGKHFKLFF;
        private int KJBPCAHGHHJOMKNLOINJJMPOODAKEGLFHCJH;
        private double PKPLOIMNLEFIDNDIGCKFDILLCNEFAECANBOA;

        public LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP GetRoom()
        {
            return CBBPPLBDAJGAOJOMGAFFGCKNFAAJELAJCMPK;
        }

        public void KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e)
        {
            CBBPPLBDAJGAOJOMGAFFGCKNFAAJELAJCMPK = e;
        }

        public LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()
        {
            return BCDPLAGGEMJPAKBLFFHOCKCEOCHHHFLEIDJH;
        }

        public void BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF e)
        {
            BCDPLAGGEMJPAKBLFFHOCKCEOCHHHFLEIDJH = e;
        }

        public HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO()
        {
            return (HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)33;
        }

        public ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH()
        {
            return PCJFHGLFECBKJCGFACAOJFLENFHGGCKDFKLA;
        }

        public void FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> e)
        {
            PCJFHGLFECBKJCGFACAOJFLENFHGGCKDFKLA = e;
        }

        /// <summary>
        /// Produces the same "first;second" form that MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG reads,
        /// so the two settings round-trip through a string.
        /// </summary>
        public string NBOAKAFGDDPOCAFKAKFAAJEFDOGMFJKKNBMN()
        {
            return string.Format("{0};{1}", HDLMKOODCJCFHMODKKCJMLLILBLOLMIFNOHD(), PFKEKLBLMJIDDCOEJJKDKIDBPJFKKKFBLLKE());
        }

        public void MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG(string e)
        {
            string[] parts = e.Split(';');
            // Input that does not split into exactly two parts, e.g. "3" or "1;2;3", falls back to
            // settings 4 and 0 instead of failing. With two parts, int.Parse throws on non-numeric
            // text such as "a;2".
            if (parts.Length != 2)
            {
                OEEPKBKOEIEJDHDEBJHPIOOIGFNPDANMAGGB = (NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM)4;
                FMDBCLBDABADPEKLIKJOLMFNHAMIPNIHLAAA = (KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH)0;
                return;
            }
            OEEPKBKOEIEJDHDEBJHPIOOIGFNPDANMAGGB = (NIHKLFKIMLKGCEBEJIHDOBLEKJKNLPABFOLM)int.Parse(parts[0]);
            FMDBCLBDABADPEKLIKJOLMFNHAMIPNIHLAAA = (KOHMAMFLPAFPHDMEKBMGEMDMCOBAEDJOLLFH)int.Parse(parts[1]);
        }

        public bool KLJBOOEIMOAHBMBPEINIKCHJLKBGGLOPCNAK()
        {
            return true;
        }

        public bool AJEHGLPKBDKDNHBJLKKOIEGBPCDAJOAFFCHD()
        {
            return false;
        }

        public bool PHPNGAANJAJPCNPNDFOMIPNLDAGLJIMFAEOO()
        {
            return JPLFFEEDIMKFMGFLFDFIODFJKHFHIPGAJJAM;
        }

        public void HMOLAHLNNBJBBAMBFHGJBMGIBJEKEOBNFLHC(bool e)
        {
            JPLFFEEDIMKFMGFLFDFIODFJKHFHIPGAJJAM = e;
        }

        public bool EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA()
        {
            return OGFBFNFPABKFGGFPNFLIKLCMNJHDBGOLFHPO;
        }

        public void AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(bool e)
        {
            OGFBFNFPABKFGGFPNFLIKLCMNJHDBGOLFHPO = e;
        }

        public int HDLMKOODCJCFHMODKKCJMLLILBLOLMIFNOHD()
        {
            return (int)OEEPKBKOEIEJDHDEBJHPIOOIGFNPDANMAGGB;
        }

        public int PFKEKLBLMJIDDCOEJJKDKIDBPJFKKKFBLLKE()
        {
            return (int)FMDBCLBDABADPEKLIKJOLMFNHAMIPNIHLAAA;
        }

        public int MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO()
        {
            return KJBPCAHGHHJOMKNLOINJJMPOODAKEGLFHCJH;
        }

        public void OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(int e)
        {
            // Example: passing 5 stores 5 as the count and sets the counter to 6.
            KJBPCAHGHHJOMKNLOINJJMPOODAKEGLFHCJH = e;
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(e + 1);
        }

        public int EMBKKLGLONLGKPOLMJAPPJCHDOMMAPOMCEII()
        {
            return FPADPDGPKMHJMIJIDOJEIPDMODBNLFJOAOAM;
        }

        public void BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(int e)
        {
            FPADPDGPKMHJMIJIDOJEIPDMODBNLFJOAOAM = e;
        }

        public string BLCILEMKKBMJDCAGNHOPLPGAEGOFAKBFPBAC()
        {
            return BNMFJGIFOOFNNPEIBKMMOFMPOMCOGKHFKLFF;
        }

        public void JBBEIGBEJEJLAFCMKHDKNCJJEAJHBJODGNPE(string e)
        {
            BNMFJGIFOOFNNPEIBKMMOFMPOMCOGKHFKLFF = e;
        }

        public BEOONHOELFAGHCLDFNMFOHLJJGDPBILKBOJA(LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP e, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF m)
        {
            // The setters run in this order so the map exists before any load.
            KKOEKHCMLIKOPBFLBPADMMFCDIMLHGDEJIHP(e);
            BOFIDJDAIKIAGGFCNEFIOHPDBIOCEHKFJJBG(m);

            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(false);
            FNBOBLIDALEPLHAHGKNBOPOHNDJCHIGMHKPL(new ConcurrentDictionary<int, LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>());

            // The count has not been assigned in this constructor, so the counter starts at the
            // count's default value.
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
            PKPLOIMNLEFIDNDIGCKFDILLCNEFAECANBOA = 0.0;
        }

        public void FJGNDJPDBBEBFPLBJONEKHBFLOBALCNNKLPM(BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM e)
        {
            // Emptying first makes the map hold only the items listed in this message.
            if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count > 0)
            {
                LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Clear();
            }

            // Reads must follow the message layout exactly. The leading int and the string are
            // consumed only to keep later reads aligned.
            e.PopInt();
            int firstSetting = e.PopInt();
            int secondSetting = e.PopInt();
            e.PopString();
            int itemCount = e.PopInt();
            // Routing through the string form reuses the same parse path as stored settings.
            MKOMIGPAJNDIAMPHJJJNKLCGELHOJDCIIDDG($"{firstSetting};{secondSetting}");

            for (int i = 0; i < itemCount; i++)
            {
                int itemId = e.PopInt();
                // Ids the room cannot resolve give null and are skipped.
                LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().NEGHFDILNDJBOOJLOIENLFEMKBMJCDAGLNI(itemId);
                // An item is kept only when the room's check on this object and the item's id
                // returns false. A repeated id keeps its first entry, because TryAdd does not
                // overwrite.
                if (item != null && !GetRoom().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().IMANAGKCPNHDLCJADJKECOLBGOFLAKBIMADP(this, item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO))
                {
                    LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().TryAdd(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, item);
                    item.NNBBJAHGCBAGJCPLFHNGOPHPHOAJDNOJBAEI = OEEPKBKOEIEJDHDEBJHPIOOIGFNPDANMAGGB;
                }
            }

            // The final int after the item list sets the count and the counter; see
            // OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM.
            OIDFGELBHNCNLBKDOFFPINNJBALEGFMKAIPM(e.PopInt());
        }

        public bool EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(params object[] Params)
        {
            // With no items loaded, this method always reports false and changes nothing.
            if (LDFDNMEHHDDGPDMDIGGIJJMOEDKHNPDLCFGH().Count == 0)
            {
                return false;
            }

            // A count of zero or below sets the flag and hands the result to
            // FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD.
            if (MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO() <= 0)
            {
                AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
                return FPCPFPGJEHMAHNNLFJILCHHJLCEEKIAKNJOD();
            }

            // When the flag is already set, the counter is left as it is.
            if (EPNPOIJEGFHEMLFAMKHDNADHDAOIKEHABJDA())
            {
                return true;
            }

            // First activation resets the counter to the count. Example: a count of 5 loaded
            // earlier left the counter at 6, and this call sets it to 5.
            AHEGBJOHGILGEEBJGHAMJJKNDECDEMNPIFMG(true);
            BCGJDGEJMGENEPBAHJACFLCLNDENEPFBLIHO(MJHNINFCLDCEKBGCNHNGHBKHJDELBGFBFAPO());
            return true;
        }
    }
}
