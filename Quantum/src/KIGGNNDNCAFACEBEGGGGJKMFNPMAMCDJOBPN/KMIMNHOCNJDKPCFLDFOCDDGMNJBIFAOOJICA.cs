/*
 * Implements BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL for a "command_sit" chat command with no
 * parameter text. EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN finds the caller's room user by id and runs
 * several checks. If any check fails, the command stops without a message. When all checks pass,
 * it adds a "sit" entry of "0.65" to the user's CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH dictionary
 * and sets two flags on the user.
 */
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN {
    class KMIMNHOCNJDKPCFLDFOCDDGMNJBIFAOOJICA : BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() {
            return "command_sit";
        }
        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() {
            return "";
        }
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() {
            return "Estaciona tu trasero en el piso";
        }
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string[] parameters) {
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user;
            user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());

            if (user == null)
                return;

            // Each of the following early returns stops the command silently: a true
            // FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK, a true result from
            // PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH, or a true game map test at the user's two
            // coordinates.
            if (user.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK)
                return;

            if (user.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
                return;

            if (room.GetGameMap().NOGNIMNFANFHGKDICJOOANCPLPIKFGDGIGEK(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ))
                return;

            // An existing "sit" entry ends the command, so sitting twice does nothing and Add
            // never meets a duplicate key.
            if (user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("sit"))
                return;

            // An odd value is lowered to the even number below it, so 3 becomes 2 and 4 stays 4.
            if (user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC % 2 != 0)
                user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC--;

            user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Add("sit", "0.65");
            user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
            user.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH = true;
        }
    }
}
