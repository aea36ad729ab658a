/*
 * Implements BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL for a "command_stand" chat command with no
 * parameter text. EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN finds the caller's room user, removes any
 * "sit" or "lay" entry from that user's CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH dictionary and sets
 * KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH. The parameters are never read.
 */
using System.Collections.Generic;

using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ;
using NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH;
using LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace KIGGNNDNCAFACEBEGGGGJKMFNPMAMCDJOBPN {
    class GNPAMGMJJMLGOHCKFNLIPDGKKOJDNJFKCNJB : BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() {
            return "command_stand";
        }
        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() {
            return "";
        }
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() {
            return "Levanta tu trasero del piso";
        }
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string[] parameters) {
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user;
            user = room.GetRoomUserManager().BEOEJBBOODJIGMJAHAEGEBMFHLODCKNANLCK(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());

            // When no room user matches the session, the command stops and nothing is changed.
            if (user == null)
                return;

            if (user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("sit"))
                user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Remove("sit");
            // "sit" and "lay" are checked separately, so a user with both entries loses both.
            if (user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.ContainsKey("lay")) {
                user.CNPAHOOGHMBGOPGMMAHDJOBGKLBKHFKCEBDH.Remove("lay");
            }
            // This flag is set even when neither entry was there.
            user.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
            return;
        }
    }
}
