/*
 * Handles a client request to move or rotate an item already placed in the sender's current room.
 * The item id is read first, then the room and item are resolved. A chain of checks either drops
 * the request silently or re-sends the item's current state (the message built from the item and
 * the room's FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG value) so the client puts it back. The target x,
 * y and rotation are read only after the access checks pass. After placement succeeds, the move is
 * logged, a timing check may raise an alert, and progress events are reported through a shared
 * manager.
 */
namespace IJDFBPLFJCNMMPKMLPNHHGBOIOFDFDNNEGMI
{
    using System;
    using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
    using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
    using System.Linq;
    using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
    using System.Runtime.CompilerServices;
    using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
    using IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN;
    using KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME;

    internal class PJEIHAOKCEKFBPNDLDGBNPNHJBEIMKDAJHGE : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // The message is read in a fixed order: item id here, then x, y and rotation further
            // down. An early return therefore leaves the last three values unread.
            int itemId = m.PopInt();

            // An id of 0 ends the request with no reply.
            if (itemId == 0)
                return;

            // The room is looked up by the sender's current room id. If it is not found, nothing
            // is sent back.
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room))
                return;

            var item = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId);
            if (item == null)
                return;

            // This check and the next end the request without re-sending the item. Later
            // rejections do re-send it.
            if (item.GDMCJJFOJCBJHIEDONALLCPFDDJGGIPHPANP())
                return;

            if (room.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
                return;

            // `me` is true when the room's ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP collection reports
            // the sender's id. A sender can continue with `me` alone, but must then pass the tile
            // condition further down.
            bool me = room.ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP().GEJOIFFBFDGBABFLDHLMAMEADNDMKHDHJOCI(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            bool hasRights = room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(e, false, true);

            // The request is rejected when the sender has neither rights nor `me`. Re-sending the
            // item undoes the client's local move.
            if (!hasRights && !me)
            {
                e.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(item, room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG));
                return;
            }

            // This item flag blocks the move even for senders with rights.
            if (item.LBOJJCNPFOADABAHLGGKFNKLEONLDPGBDNLL)
            {
                e.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(item, room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG));
                return;
            }

            int roomX = m.PopInt();
            int roomY = m.PopInt();
            int rotation = m.PopInt();

            // When x, y and rotation all equal the current values, the request is a no-op and no
            // reply is sent.
            if (roomX == item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() && roomY == item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA() && item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI == rotation)
                return;

            // For senders without the named right, the item's current tile is scanned, not the
            // target tile. The move is rejected if any item there passes the same
            // BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL check and has a wired entry of type 30 or 50.
            // So the whole stack is locked, even when the matching item is a different one.
            if (item.BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL() && !e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("room_item_wired_rewards"))
            {
                foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF stackItem in room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().KHANGLPCLHNEHIMDJGLONNMMGJFFCNCMILMA(item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD(), item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA()))
                {
                    if (!stackItem.BMIIHCHIHFCFBHPHMPPNDDDCJLIBONIOAGJL())
                        continue;

                    if (!room.PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().FLCEHNGOCNJAHBGPONJACKJMDKMGCBHFGIAI(stackItem.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, out NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.AMJNMPIPDKLBIBPCJNOFEAAOIFAIOKBDNEOA wired))
                        continue;

                    if (wired.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() != (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)30 && wired.EPCKPBHFGHCKNAKBOMGHKGFKBIBHPMFFJJLO() != (NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP)50)
                        continue;

                    // A log entry is written only when the matching wired item is the moved item
                    // itself. The rejection below happens in either case.
                    if (stackItem == item)
                    {
                        HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ().HNIFMFNLMCNOPGFDIMPKPHLDLJNNIKALGEKK(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), " intento de mover Wired Wired Rewards (Permisos insuficientes) ROOM_ID: " + room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    }

                    e.SendMessage(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.HGBJBDIOHNFDAMGDCHLCCKIILBJNEGEOKNHM("Lo siento, no puedes alterar esta pila de Wireds."));
                    e.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(item, room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG));
                    return;
                }
            }

            // The user list is filtered to non-null entries with the flag set and copied with
            // ToList before iterating. The move is refused if any such user stands on the target
            // tile.
            foreach (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI heightmapItem in item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE().Where(h => h != null && h.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK).ToList())
            {
                if (heightmapItem.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB != roomX || heightmapItem.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC != roomY)
                {
                    continue;
                }

                e.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(item, room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG));
                return;
            }

            // Senders allowed only through `me` need at least one item on the target tile to
            // qualify. It must be of base type 157, have a record whose
            // FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG equals the sender's id, and make
            // AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.INICPJNIJDBMNBNMINJNDMODBIJEDIOIPFOG return
            // false. Each qualifying item copies its EBLNNMAHDGOFLGNMLBEONEKHHKBBNKEHIILN value
            // into the moved item, so the last match wins.
            if (me && !hasRights)
            {
                bool RadioState = false;

                foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF wi in room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().KHANGLPCLHNEHIMDJGLONNMMGJFFCNCMILMA(roomX, roomY))
                {
                    if (wi == null)
                        continue;

                    if (wi.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB != (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB)157)
                        continue;

                    MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB.JJEPFFLJNNIIICDEJPHOJOEOHBFICLFJHGAB db = room.ICGIDKOKKGHBMPCBGGNFKJBNJGKLPOBAGAGP().GJMFJMNOEGIPDIPDLKLDBADODAPCKNEGMFGE(wi.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                    if (db == null)
                        continue;

                    if (db.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() || FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC.INICPJNIJDBMNBNMINJNDMODBIJEDIOIPFOG(wi, item, roomX, roomY, rotation))
                        continue;

                    item.EBBJBCLHAEMGLJLENMPKDDIJFNMGGNMGANCM = db.EBLNNMAHDGOFLGNMLBEONEKHHKBBNKEHIILN;
                    RadioState = true;
                }

                if (!RadioState)
                {
                    e.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(item, room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG));
                    return;
                }
            }

            // Event type 0 is reported when the tile changes, and type 1 below when the rotation
            // changes. Both are sent before the placement call, so they are reported even if
            // placement then fails.
            if (roomX != item.KGGBNHCKIODFHKBCOHLINDFGOGKEMOKNAHOD() || roomY != item.JFOEMNHKIFJMABODHBLMOOBHKCCEAMDHDGNA())
            {
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(e, (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)0, 0, "");
            }

            if (rotation != item.PIGJIOPHBCJLGKIAABFPHADPBLDAAGNBOIAI)
            {
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(e, (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)1, 0, "");
            }

            // The room's item manager performs the actual placement with the target position and
            // rotation. A false result sends a placement-error notification and re-sends the item.
            if (!room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().CHIECBMJMMLICLFOOENJDPNENNMLMGBOILBM(e, item, roomX, roomY, rotation, false, false, true, true, false, -1))
            {
                e.SendMessage(new LLLABHGKGKFCHJDGFPAJHDAKPJFOJFCKHKOO.ABIMBOLBBNIGCFEIDBOKCLPBGMIOBPMDIJCM("furni_placement_error", "message", "${room.error.cant_set_item}"));
                e.SendMessage(new DFJACABAHNPHMGJODKGLLBPAKNGDNAHHNFBG.PGIIPEJLIBDPCGPLEMFMDFNNCOOOGACLMJHF(item, room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG));
                return;
            }

            // The room records a text entry with the sender's NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL
            // value, the item id, the base item's CLKKDBIGPEEINODHMHLFJJOEIOCGHLKFDOEK value and
            // the target coordinates.
            room.EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + " moving " + item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO + " " + item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().CLKKDBIGPEEINODHMHLFJJOEIOCGHLKFDOEK + " locX " + roomX + " locY " + roomY);

            // The timing check runs only for senders whose id differs from the room's
            // FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG and whose GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD
            // value is below 5.
            if (room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() && e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GKKCMMPAAMDLGJBJNLJHJPCAOHGHEFNGGGLD() < 5)
            {
                DateTime Now = DateTime.Now;

                // An alert needs three conditions at once: no user is found for the room's
                // FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG id, the room's timestamp is at most 300 s
                // old, and the sender's stored timestamp is at most 6 s old. Example: room
                // timestamp 120 s ago and previous move 4 s ago gives an alert; a previous move 7
                // s ago gives none.
                if (room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(room.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG) == null && (Now - room.EDHPBLOIILIEEBFLBKCFMKJOOAJBFLHIBMDK).TotalSeconds <= 300 && (Now - e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().DHMKEKAIOFBJKDCKABCACFAAEKOLMODMOKIN()).TotalSeconds <= 6)
                {
                    HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ().HNIFMFNLMCNOPGFDIMPKPHLDLJNNIKALGEKK(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), " Movimiento sospechoso de furni ROOM_ID: " + room.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                }

                // The timestamp is stored whether or not the alert fired. The next check therefore
                // measures the gap between consecutive moves.
                e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().OKGHKANLJLEKMFFHDEPDDGLMNCLMHHHFLMJM(DateTime.Now);
            }

            // Event type 5 is reported when the item's GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF value
            // is at least 0.1. For example, 0.1 qualifies and 0.05 does not.
            if (item.GDDLPHAIMNOIDINFAJMMNOELHLLEFIKNGFIF() >= 0.1)
            {
                HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(e, (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB)5, 0, "");
            }
        }
    }
}
