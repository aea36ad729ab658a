/*
 * Replies with the seconds left until the MY campaign's end time, together with a name and a state
 * that both come from the campaign instead of the packet. While time remains, the state field is
 * replaced by -1. As with the other campaign reply, a null campaign or an empty
 * CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC value sends nothing.
 */
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System;

namespace AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP
{
    internal class OKOICLFIDEAFOHBCBEHOEBGOMBCDELIGELKJ : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD campaign = default;
            int endTime = default, state = default;
            string name = default;
            int secondsLeft = default;
            double difference = default;
            
            campaign = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF().HCGIGLNEADCFINGPGMFAOBBGICNILJCMCLDN(GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.MY);
            if (campaign == null) 
            { 
                return; 
            }
            
            if (string.IsNullOrEmpty((string)campaign.CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC()))
                return;
            
            // Indexes 3, 2 and 0 hold the name, the state and the end time.
            name = campaign.BAHEENPGJGCEFEKCDBEPMABBJNJOJHDJFHPN(3);
            state = campaign.NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(2);
            endTime = campaign.NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(0);
            // At or past the end time the countdown is 0, which in turn makes the stored state the
            // value sent.
            if (ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() >= endTime)
            {
                secondsLeft = 0;
            }
            else
            {
                // now is below endTime here, so Abs gives endTime minus now: 1600 - 1000 = 600.
                difference = Math.Abs(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - endTime);
                secondsLeft = Convert.ToInt32(difference);
            }
            // A positive countdown sends -1 in place of state; for example, 600 seconds left sends
            // -1, and 0 sends the value read from index 2.
            session.SendMessage(new BDIKKIDCBDJHNECEGMGIDPMEPHEHPGMHBKJP(secondsLeft, secondsLeft > 0 ? -1 : state, name));
        }
    }
}
