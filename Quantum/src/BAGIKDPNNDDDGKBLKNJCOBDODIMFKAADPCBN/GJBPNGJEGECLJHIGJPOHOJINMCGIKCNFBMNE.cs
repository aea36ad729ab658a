/*
 * Handles a client request to set the height of a furniture item in the user's current room. It
 * reads an item id and a height from the packet, finds the item through the room's item handler,
 * and accepts only items whose interaction type is 164. The caller must pass the room call with
 * (session, false, true) or be the item's AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ id. It then sets
 * the item's Z and sends two messages to the room.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BAGIKDPNNDDDGKBLKNJCOBDODIMFKAADPCBN
{
    internal partial class GJBPNGJEGECLJHIGJPOHOJINMCGIKCNFBMNE : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        /// <summary>
        /// Interaction type that both the target item and the tile-height filter are compared
        /// against.
        /// </summary>
        private const FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB StackToolInteraction = (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)164;

        /// <summary>
        /// A height equal to this sentinel means the item is placed on top of whatever else is on
        /// its tile.
        /// </summary>
        private const int SnapToStackHeight = -100;

        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            var habbo = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            var room = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)habbo.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            // Requests from a session with no room are dropped without a reply.
            if (room == null)
                return;

            int itemId = packet.PopInt();
            // The height arrives as an integer in hundredths of a unit.
            int height = packet.PopInt();

            var itemHandler = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.FANDOPLNKBMNCDCLINHOJEKCMBBNBNCNKBMM)room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO();
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = itemHandler.LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId);
            if (item == null)
                return;

            if (((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC()).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != StackToolInteraction)
                return;

            // Either check is enough: passing the room call or matching the session user's id to
            // the item's AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ value.
            if (!room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, false, true)
                && item.AEFICAIFHHDKKEMIJOKHCBMLNPALPANEDPFJ != ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()).GetId())
                return;

            if (height == SnapToStackHeight)
            {
                var gameMap = room.GetGameMap();
                // Items of the same interaction type, including this item, are left out, so the
                // height is not raised by the item's own height.
                List<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF> tileItems =
                    ((IEnumerable<FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF>)gameMap.IAEKMDBHNDAEDGPGONDHOGNGJKGIPMOHECJB(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                    .Where(tileItem => ((FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FLEKJOIAFPFNMGKDFNELIJKBOJCLJKHEFGPP)tileItem.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC()).FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != StackToolInteraction)
                    .ToList();
                double stackHeight = gameMap.MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA(), tileItems);
                item.SetZ(stackHeight);
            }
            else
            {
                // Dividing by 100d avoids integer division: 250 gives 2.5, and 7000 gives 70,
                // which is capped to 64. There is no lower bound, so -50 gives -0.5.
                item.SetZ(Math.Min(height / 100d, 64d));
            }

            room.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(item, ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()).GetId()), false);
            // The double value is cast to int, so any fractional part is truncated.
            room.SendMessage(new ALJDIOEHLHPNPNFFJOCCCPPOCJHHCJIJBAOC.EMICDFJMACEKFCIBLPNLEBJIAFECIJPNCDOG(itemId, (int)item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF()), false);
        }

        public GJBPNGJEGECLJHIGJPOHOJINMCGIKCNFBMNE()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            git(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void git(object instance)
        {
        }
    }
}
