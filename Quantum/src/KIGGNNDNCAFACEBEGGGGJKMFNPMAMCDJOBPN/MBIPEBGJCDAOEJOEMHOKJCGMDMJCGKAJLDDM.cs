/*
 * Implements BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL for a "command_setmax" chat command that takes a
 * "%value%" parameter. EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN parses an integer, clamps it and tells
 * the user the result. It stores the value in the room's FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO
 * field, then passes the room to a method on a service reached through
 * HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ. Last, it writes the
 * value to the users_max column of the room's row in the rooms table.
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
    class MBIPEBGJCDAOEJOEMHOKJCGMDMJCGKAJLDDM : BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF() {
            return "command_setmax";
        }
        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD() {
            return "%value%";
        }
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID() {
            return "Cambia el maximo de usuarios en la sala";
        }
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string[] parameters) {
            // If this room check on the session returns false, the command ends before any
            // parameter is read.
            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, true, false))
                return;

            int value;
            if (parameters.Length != 1) {
                if (!int.TryParse(parameters[1], out value)) {
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Valor inválido", 1);
                    return;
                }

                // Zero or a negative number is raised to 1 and the user is told, so "-5" is stored
                // as 1.
                if (value <= 0) {
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Valor demasiado bajo, establecido a 1.", 1);
                    value = 1;
                } else if (value > 75 && !((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("override_command_setmax_limit")) {
                    value = 75;
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Valor demasiado alto para tu rango, establecido a 75.", 1);
                } else {
                    // This branch also covers values above 75 that the right lets through, so such
                    // a user sees "Valor establecido a 100.".
                    session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Valor establecido a " + value + ".", 1);
                }
            } else {
                // With only one element there is no value, so the command returns before the room
                // or the database is changed.
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Porfavor introduce un pene", 1);
                return;
            }

            room.FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO = value;
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().DNAFGHMNMBFMGMABEPHFFCKGKACHPPABFOFG(room);

            // The SQL text is built by joining strings and includes the clamped value and the
            // room's LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO as the id. The using block disposes the
            // connection object after the single update.
            using (CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK DB = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager().LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK())
                ((DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)DB).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA("UPDATE `rooms` SET `users_max` = " + value + " WHERE `id` = '" + room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO + "' LIMIT 1");
        }
    }
}
