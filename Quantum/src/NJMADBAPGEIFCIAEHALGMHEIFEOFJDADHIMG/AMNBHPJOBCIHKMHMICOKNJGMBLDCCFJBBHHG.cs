/*
 * Handles a message that carries an integer id. The handler finds the sender's current room and
 * checks that the room has an item with that id. It then reads the "rentablespaces_costcredits"
 * setting as an integer cost and replies with one message about the space record for that id. If
 * the room or the item is not found, nothing is sent.
 */
using System;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;



namespace NJMADBAPGEIFCIAEHALGMHEIFEOFJDADHIMG {
    internal class AMNBHPJOBCIHKMHMICOKNJGMBLDCCFJBBHHG : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA {
        public AMNBHPJOBCIHKMHMICOKNJGMBLDCCFJBBHHG() {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m) {
            // This id is the only value read from the message, and it keys both the item lookup
            // and the space lookup.
            int id = m
                    .PopInt();
            // The room is looked up by a value from the sender's session, and a miss ends the
            // handler without a reply.
            if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()
                .DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH()
                .FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()
                    .BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)) {
                return;
            }

            if (room
                    .PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO()
                    .LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(id) == null) {
                return;
            }

            // Convert.ToInt32 turns a null setting into 0, and the cost goes into both forms of
            // the reply.
            int cost = Convert.ToInt32(
                ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ
                    .GetSettingsManager()
                    .NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF("rentablespaces_costcredits")
            );

            JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB o = room
                            .ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP()
                            .GJMFJMNOEGIPDIPDLKLDBADODAPCKNEGMFGE(id);
            // With no space record, the reply carries false, an empty string, -1 and 0, so only
            // the cost is meaningful.
            if (o == null) {
                e.SendMessage(new GICNGFKEAHHPPFFHABGAKMFCECPJIFGCGCOD(
                    false,
                    "",
                    -1,
                    0,
                    cost
                ));
            } else {
                // The fourth value is computed by the room's space collection from the record, not
                // read from one of its fields.
                e.SendMessage(new GICNGFKEAHHPPFFHABGAKMFCECPJIFGCGCOD(
                    true,
                    o.ACNCBKFJLBDIHPCILAGMPGOPACCCOJMJBFEN(),
                    o.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG,
                    room
                        .ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP()
                        .DNLLGNGKCDDKOMFFPLGLFDIPGANOLEAPEOLF(o),
                    cost
                ));
            }
        }
    }
}
