/*
 * Sends an inventory's item list back in messages of at most 400 items each. The handler fetches
 * the inventory through e, runs a step on it when its flag is false, then reads the list. It sends
 * either one empty message or one message per 400-item slice, each tagged with its page index and
 * the total page count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace EAEPAOPAKLADIPEBCNJAAMHAIKPAEKOLFKIP
{
    class PJNBDLKLOKKLKLGGEOEINAMOJAEPIKJBHDCP : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM.AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK inventory = e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB();
            if (inventory == null)
                return;

            // Whenever the flag is false, this call runs before the list is read.
            if (!inventory.NOIFCEDEFDKPLLCHMNCDAKAOHFBPJFGDEAMO)
                inventory.INODIOKOCILFIDJJNJGKHMHDFFKPJGDGGECP();

            List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> list = inventory.LLMCELKPIEHOBGFPIHKGCIAEELFJKDOMBOPA();
            if (list.Count == 0)
            {
                // An empty list still gets one message with count 0, page 0 and 1 total page, so
                // the receiver gets a single page rather than none.
                e.SendMessage(new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.PFGGNBBNEOILIHEPNFFNIHHACCDALOLDPFID(list, 0, 0, 1));
                return;
            }

            int read = 0;
            int page = 0;
            // Decimal division keeps the fraction so that Ceiling rounds up. For example, 950
            // items give 950 / 400 = 2.375, which becomes 3 pages.
            int pages = (int)Math.Ceiling((decimal)list.Count / (decimal)400);
            while (read < list.Count)
            {
                // Skip and Take are deferred, so Count() below enumerates this slice. With 950
                // items the slices hold 400, 400 and 150 items, sent as pages 0, 1 and 2.
                IEnumerable<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> chunk = list.Skip(read).Take(400);
                int count = chunk.Count();
                // Adding each slice's size to read ends the loop once every item has been sent.
                read += count;
                e.SendMessage(new ABDECBONNDOCIAJGPINEPPJPHHKFHPFABFGD.PFGGNBBNEOILIHEPNFFNIHHACCDALOLDPFID(chunk, count, page, pages));
                page++;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PJNBDLKLOKKLKLGGEOEINAMOJAEPIKJBHDCP()
        {
            Init();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Init()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
