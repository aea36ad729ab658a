/*
 * Handles a packet carrying a room id and a boolean, and replies with a message built from the
 * room, the session and that boolean. It does nothing if the room is unknown.
 */
namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
    internal class CLNMHPGOAMMFDGAEEOEMJLPBKLNBHFLDDFGL : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The int must be popped before the boolean to match the packet layout.
            int id = packet.PopInt();
            bool useEnvironment = packet.PopBoolean();
            MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM room;
            // An unknown id ends the handler without sending any reply.
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(id, out room))
            {
                return;
            }
            session.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.JBLDPIOIPFNOKAPPOMCKADPCEPALJMKCAJMM(room, session, useEnvironment));
        }
    }
}
