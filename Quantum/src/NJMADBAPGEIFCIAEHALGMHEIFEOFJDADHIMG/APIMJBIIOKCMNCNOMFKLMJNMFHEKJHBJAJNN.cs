/*
 * Handles a message that carries an integer id, using the same room and item lookups as the other
 * handler. The request goes on only if the item's stored user id equals the sender's id, or if a
 * room check on the session passes. The handler then finds the space record and passes its two
 * fields and the item to a call on the room's space collection. When that call returns true, the
 * sender gets the same empty reply, with the cost, that the other handler sends for a missing
 * space.
 */
using System;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace NJMADBAPGEIFCIAEHALGMHEIFEOFJDADHIMG {
    internal class APIMJBIIOKCMNCNOMFKLMJNMFHEKJHBJAJNN : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA {
        public APIMJBIIOKCMNCNOMFKLMJNMFHEKJHBJAJNN() {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m) {
            int id = m.PopInt();
            if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH()
                .FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)) {
                return;
            }

            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(id);
            if (item == null) {
                return;
            }

            int idUser = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
            // Either condition is enough, and a matching user id skips the room check.
            if (item.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ != idUser && !room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(e)) {
                return;
            }

            // The cost is used only in the reply below.
            int cost = Convert.ToInt32(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF("rentablespaces_costcredits"));
            JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB space = room.ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP().GJMFJMNOEGIPDIPDLKLDBADODAPCKNEGMFGE(id);
            if (space == null) {
                return;
            }

            // A false result sends nothing back.
            if (room.ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP().IDIOKKPDONKGNEPCKAOJHGNNKDPPHIPCBLDJ(space.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG, space.EBLNNMAHDGOFLGNMLBEONEKHHKBBNKEHIILN, item)) {
                e.SendMessage(new GICNGFKEAHHPPFFHABGAKMFCECPJIFGCGCOD(false, "", -1, 0, cost));
            }
        }
    }
}
