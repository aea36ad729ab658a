/*
 * Reads a name from the packet and replies with it plus the number of seconds until the MY
 * campaign's end time, or 0 once that time has passed. No reply is sent when the campaign is null
 * or its CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC value is empty.
 */
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using System;

namespace AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP
{
    internal class JMIPGDCFNHCLJJGMODAHDOKGFKOINGNMKLKK : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // Only the name comes from the client; the timing comes entirely from the campaign.
            string name = packet.PopString();
            DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD campaign = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF().HCGIGLNEADCFINGPGMFAOBBGICNILJCMCLDN(GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM.MY);
            int endTime = default;
            int secondsLeft = 0;

            if (campaign == null)
                return;

            if (string.IsNullOrEmpty((string)campaign.CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC()))
                return;

            // Index 0 holds the end time, compared directly against GetUnixTimestamp().
            endTime = campaign.NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(0);
            // Reaching the end time exactly also counts as finished, giving 0.
            if (ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() >= endTime)
            {
                secondsLeft = 0;
            }
            else
            {
                // Here now is below endTime, so Abs turns the negative difference into the time
                // left: now 1000 and endTime 1600 give 600.
                secondsLeft = Convert.ToInt32(Math.Abs(ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - endTime));
            }
            session.SendMessage(new EIGDBKMBOCKEPLNCHKAPBMKICFECJNGDEECN(name, secondsLeft));
        }
    }
}
