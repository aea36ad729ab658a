/*
 * Builds a debug command, keyed "command_makecrack", that lists every item held by the manager
 * obtained from m and sends that list to e as a single "3|" message. The list is assembled before
 * e is checked, so the check only decides whether it is sent or replaced by an error text with
 * code 0.
 */
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;

namespace KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN
{
    class CGIPMGDOMCCLNNPCONFBKLOEDIIMCAMPNMON : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() { return "command_makecrack"; }
        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() { return ""; }
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() { return "Make crackable [DEBUG]"; }
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP m, string[] o)
        {
            FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM itemManager = (FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)m.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
            string packet = "";
            foreach (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in itemManager.JOOHPOBEIPNEBLJPKCNEMCGIIFPBEGJKHJOJ())
            {
                // Each item adds one "item,<value>,1;" entry, so items with values 5 and 9 give
                // "3|item,5,1;item,9,1;", and an empty manager gives just "3|".
                packet += "item," + item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO + ",1;";
            }
            if(e.OMCPFKOOLIBLEJCMOHNIDFMEEAAMBHAFCCHI() == null)
            {
                e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("error", 0);
                return;
            }
            e.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("3|" + packet);
        }
    }
}
