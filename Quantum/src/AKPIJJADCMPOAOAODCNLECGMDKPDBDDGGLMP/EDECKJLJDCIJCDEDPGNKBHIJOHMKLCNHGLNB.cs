/*
 * Builds a progress reply for the first entry whose GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO equals
 * MZ, taking every value from that entry, the shared singleton and the session, and never reading
 * the packet. The entry supplies a title, an item id and a required amount. The item comes from
 * the singleton's lookup, and the balance comes from the session's
 * FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO object. A missing entry triggers
 * HOKEGHOANCCFPGDOACCNMPGPHNBMJBNFMNFH(0) on that object, while an empty
 * CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC value or an unknown item id ends the call without a reply.
 */
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using System.Linq;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP
{
    internal class EDECKJLJDCIJCDEDPGNKBHIJOHMKLCNHGLNB : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD goal = default;
            string title = default;
            int itemId = default, required = default;
            FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP item = default;
            int balance = default, remaining = default;

            // FirstOrDefault yields null when nothing matches, which the next check relies on.
            goal = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF().HLIDPHBDNHCEJDMBEPKCFOLBBPLKMAOCJIPH().Where(entry => entry.GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO == GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.MZ).FirstOrDefault();
            
            if (goal == null)
            {
            
                // This is the only path that acts on the session without sending a message.
                session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().HOKEGHOANCCFPGDOACCNMPGPHNBMJBNFMNFH(0);
                return;
                
            }
            
            if (string.IsNullOrEmpty(goal.CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC()))
            {
                return;
            }
            
            // Index 0 is read as a string, and indexes 1 and 2 are read as ints.
            title = goal.BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(0);
            itemId = goal.NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(1);
            required = goal.NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(2);
            // The try-style lookup fills item only on success, so the reply is sent only inside
            // this branch.
            if (ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().NGCMMELPCLIIMEKKKBHBENDNOHHOKMEOIAAL().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId, out item))
            {
                
                balance = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().JLGDEFBJIPFLFMMFKLIFKPKDFONNCPCMEBOC();
                // Clamped to zero when over-filled: required 100 with balance 30 gives 70, and
                // balance 120 gives -20, which becomes 0.
                remaining = required - balance;
                if (balance > required)
                    remaining = 0;
                
                session.SendMessage(new HBDDDFIAOOBDJNOGNOJOCPKCKMODGAIMHANP(title, item.FCELNGLNBHGOLNJDGLCCKAOCLKDOJIEONMEI, remaining, required));
                return;
                
            }
            
        }
    }
}
