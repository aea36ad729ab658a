/*
 * Implements BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL for a chat command that changes a room's roller
 * speed. Three methods return fixed strings: the "command_setspeed" key, the "%velocidad%"
 * parameter text and a Spanish description. EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN reads an integer
 * from the parameters, stores it on the room and passes the same number to an object reached
 * through the session.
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
    class BEDHBFNDDJOEBEPLNKIGMBLJEMMBDPPBKJFM : BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() {
            return "command_setspeed";
        }
        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() {
            return "%velocidad%";
        }
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() {
            return "Cambia la velocidad de los rollers";
        }
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string[] parameters) {
            // If this room check on the session returns false, the command stops at once and sends
            // no message.
            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false))
                return;

            int speed;
            // The number is taken from the second element, so a call such as ["setspeed", "3"]
            // gives a speed of 3.
            if (parameters.Length != 1) {
                if (!int.TryParse(parameters[1], out speed)) {
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Por favor introduce un valor válido", 1);
                    return;
                }
            } else {
                // A single element means no number was given, so the user is told to pick one and
                // nothing changes.
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Necesitas elegir un número de velocidad (0 es el más rápido)", 1);
                return;
            }

            // The value is stored as parsed, with no range limit, so 0 or a negative number is
            // kept as is.
            room.GDGBPOEMKLAIILHEOODMJKHDMDNDADBGFBEN = speed;
            session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().CJCEDCPIPDABBJEBGMMHHAMJMCMMAHHJJKEN(speed);
        }
    }
}
