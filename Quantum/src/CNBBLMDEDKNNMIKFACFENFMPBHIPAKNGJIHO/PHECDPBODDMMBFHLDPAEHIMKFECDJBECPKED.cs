using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;

namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
    /// <summary>
    /// The navigator's room lists (declared nowhere; written from its callers: the search result
    /// MPCEPH….FEJODL…, which hands it the composer, one of its categories, the search text, the
    /// session and how many rooms to list, after the category's own fields; and the list
    /// requests DDHHBK…, which hand it a category type, the session, the text and that limit).
    /// </summary>
    public static class PHECDPBODDMMBFHLDPAEHIMKFECDJBECPKED
    {
        /// <summary>
        /// Sends the session the search result over the categories of that type, each with at
        /// most limit of its rooms; with text, the rooms that hold it. The result is named
        /// hotel_view, as the search request names a result that is no view's own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG(NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF kind, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string search, int limit)
        {
            ICollection<NavigatorCategory> categories = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().BLAMEJOCADEFEEOBBNMCBOMIEOIDFECNLJFN().GetCategoriesOfType(kind);
            session.SendMessage(new MPCEPHJNEAIMLIFGAONNDAOMMFNNOFPPNGNE.FEJODLIPKLHLOHMOAJIDANLHCFOIFDDHONMO("hotel_view", search, categories, session, 1, limit));
        }

        /// <summary>
        /// Writes a category's rooms: their count, then each room's record. With search text, the
        /// loaded rooms whose caption, owner's name or a tag holds it; without, the rooms of the
        /// category (the rooms table's category is the category's id), the room manager's listing
        /// of them. A room shown to nobody (invisible) is left out of a search.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG(NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH composer, NavigatorCategory category, string search, KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, int limit)
        {
            IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM roomManager = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
            List<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI> rooms;
            if (!string.IsNullOrEmpty(search))
            {
                rooms = roomManager.BKKJEDCEHPKIKJPJGGDJIEDMLAFNDEILFEPM()
                    .Where(room => room.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN() != PMPNEBMHGCLCJJDFBEFLAPGFCBHBDIFIHJNF.Invisible
                                   && (room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH.Contains(search)
                                       || room.KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC.Contains(search)
                                       || room.IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK.Contains(search)))
                    .Take(limit)
                    .Cast<BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI>()
                    .ToList();
            }
            else
            {
                rooms = roomManager.PJPDFGOLGCGHLNMOIHCCICMKAEPMFLLONKPH(category.GetId(), limit);
            }

            composer.WriteInteger(rooms.Count);
            foreach (BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI room in rooms)
            {
                WriteRoom(composer, room);
            }
        }

        /// <summary>
        /// A room's record from its row: id, caption, owner's id and name, who may enter (its
        /// state's number), users now and at most, score, category, then its tags (count, each).
        /// The room data the room entry sends first (DFJACA….HAKHFON…) is the same record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteRoom(NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH composer, BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI room)
        {
            composer.WriteInteger(room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
            composer.WriteString(room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
            composer.WriteInteger(room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG);
            composer.WriteString(room.KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC);
            composer.WriteInteger((int)room.NIIHJCPDFGMDDNILFBNDBIDOIBCIFPDBOHPN());
            composer.WriteInteger(room.CIEOBAJONGHPIEIEEBHKFDLBOFOCHFHAIICC);
            composer.WriteInteger(room.FMKLDCGJOALNGDDOGNPLDJBCPKKJHMFJAMFO);
            composer.WriteInteger(room.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC);
            composer.WriteInteger(room.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
            composer.WriteInteger(room.IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK.Count);
            foreach (string tag in room.IHHHFNGHCGGFIHNBNAJDCFFIFGJIJELBHKLK)
            {
                composer.WriteString(tag);
            }
        }
    }
}
