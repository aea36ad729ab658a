/*
 * Replies to a message with a catalog page link and a countdown. It fetches entry 2 from a shared
 * store and reads a start time and a catalog item id from its first two int slots. It then works
 * out how long remains until that start time. The item is resolved to a catalog page, and the
 * page's link is sent back with that count. A missing entry, an empty entry text or an unknown
 * item each end the call without a reply.
 */
using System;
using System.Runtime.CompilerServices;

namespace AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP
{
    internal class FHNKHMMJKHODAPFDAHABHIAFODMFCNLBAPAE : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD entry = (KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.DJKMGKBHGLIOOMLKFLCHIIPMFFMPGDHPKIPD)((KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF()).HCGIGLNEADCFINGPGMFAOBBGICNILJCMCLDN((KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.GNHCIMOBGCIPLECDNMBFLJAOGAIEAHHBIHKM)2);
            if (entry == null)
            {
                return;
            }
            // An entry with a null or empty text value stops here, before its int slots are read.
            if (string.IsNullOrEmpty(entry.CNOMCCDNHGAPJECLGGIPILHGPNPKPFKONOJC()))
            {
                return;
            }
            int start = entry.NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(0);
            int itemId = entry.NANJJOOPABHOIPNOEKJEMHNEDOLNHMAKBDHK(1);
            int remaining;
            // Once the current time has reached start, the countdown is clamped to zero. Otherwise
            // it is start minus now: for example, now 1000 and start 1600 gives 600.
            if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() >= start)
            {
                remaining = 0;
            }
            else
            {
                // Convert.ToInt32 throws OverflowException if the gap does not fit in an int.
                remaining = System.Convert.ToInt32(Math.Abs(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - start));
            }
            LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.CatalogPage item;
            if (!((LGNPBAEMCHENODDIFANNGBCPAAJNPCEGFFAI.DJBNDMALFFLJCHMFDGNNMPNIFLHOFBIADCLK)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().PPJNPPELHGONFOILDCNKEFJHOFMJILEANCEB()).MHGKLCPADENCHGFJGGLBNHDKEBDEKPNFJBBD(itemId, out item))
            {
                return;
            }
            e.SendMessage(new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.GOJFHHCNCOFHDAPAJHBNLDECHFBODLOKOMNK(item.GetPageLink(), remaining));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FHNKHMMJKHODAPFDAHABHIAFODMFCNLBAPAE()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
