/*
 * Keeps per-game member lists for a room and sends packets to the room's users, alongside team
 * tiles, ball moves, exchange requests and game-round endings. The dictionary
 * JHHJDDCAMHMONODILADIFLOGMBINFJFJLDGF maps a game id to the slot ids in that game. AddUserToGame
 * and RemoveUserFromGame edit a list in it and pass the game id, or 0, to baq. SendGameMessage
 * reads that list to pick its recipients. The SendMessage overloads walk the room's slots in a
 * sorted order and reuse serialized bytes until a per-client value changes. Several methods return
 * at once while MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public partial class LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP : BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI
    {
        /// <summary>
        /// Joins a slot to a game that already has a list. Nothing happens if the slot, its client
        /// or the client's FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO value is null, or if gameId has no
        /// list, because no list is created here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddUserToGame(int gameId, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI slot,
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF o)
        {
            if (slot == null || slot.GetClient() == null)
                return;

            if (slot.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null ||
                !JHHJDDCAMHMONODILADIFLOGMBINFJFJLDGF.TryGetValue(gameId, out List<int> list))
                return;

            // A slot id already in the list is ignored, so baq runs only on the first join and the
            // list never holds duplicates.
            if (list.Contains(slot.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP))
                return;

            list.Add(slot.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);
            // baq receives the gameId only after the id is stored, so the list and that value are
            // set together.
            baq(slot.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), gameId);
        }

        /// <summary>
        /// Leaves a game. The slot must have a client whose aze result is not null, or nothing
        /// changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveUserFromGame(int gameId, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI slot,
            FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF o)
        {
            if (slot == null || slot.GetClient() == null ||
                aze(slot.GetClient()) == null)
                return;

            if (JHHJDDCAMHMONODILADIFLOGMBINFJFJLDGF.TryGetValue(gameId, out List<int> list))
                list.Remove(slot.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP);

            // This runs even when gameId has no list. The client's value is then still reset to 0.
            baq(aze(slot.GetClient()), 0);
        }


        /// <summary>
        /// Sends a packet to the members of one game. An unknown gameId sends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendGameMessage(int senderId, int gameId,
            BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK packet)
        {
            if (!JHHJDDCAMHMONODILADIFLOGMBINFJFJLDGF.TryGetValue(gameId, out List<int> list))
                return;

            // The room's user collection is asked for the users matching the list's ids, and each
            // one is checked in turn.
            foreach (KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN user in
                     ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO)azj(
                         HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()))
                     .NEPGLIIPOLPNMKEBFGOFEFMLMKPEKANNJHIF(list))
            {
                if (user == null || user.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                    continue;

                // A user whose HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM collection holds senderId is
                // skipped.
                if (((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)aze(user))
                    .HHNFEIPAHNPKLNLGNAGLFJELKFNOIAFJNFLM.Contains(senderId))
                    continue;

                // Being in the list is not enough: the user's current game value must also equal
                // gameId to receive the packet.
                if (user.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().POILHIFBOAIJCJOAJAFPPADOBEJADFAKEPGA() == gameId)
                    aya(user, packet);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HHPONGCAOBKJHFONDDEOAMJLDNEBHKCHGBHH(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e, int targetId, int firstValue,
            int secondValue)
        {
            // Both users must be in the room and neither may have an exchange open, per
            // GHLMOLBMOMLAJNMNNOJMMECPCKGDCCDENJHG. Otherwise nothing is sent or recorded.
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI target =
                (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)bap(GetRoomUserManager(), targetId);
            if (target == null || target.GetClient() == null)
                return;

            if (GHLMOLBMOMLAJNMNNOJMMECPCKGDCCDENJHG(e) || GHLMOLBMOMLAJNMNNOJMMECPCKGDCCDENJHG(target))
                return;

            // The packet takes the values in reverse order. With firstValue 10 and secondValue 20
            // it is built as (3, 20, 10), while the record below keeps (10, 20).
            aya(target.GetClient(),
                new OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC.CGCBKAJBBNCMBINDGDCKOLJKNJAHGOGAFMHH(3, secondValue, firstValue));
            // The record holds the sender's id, azc of the target's aze result, the room id and
            // both values in their given order.
            MCEIEKPPOBKBOCCGFFFCNGBMKFCMDGOHIIMN.Add(
                new AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH.MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI(
                    ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)aze(
                        e.GetClient())).GetId(),
                    azc(aze(target.GetClient())), RoomId, firstValue, secondValue));
        }

        /// <summary>
        /// Broadcasts one packet. When m is true, only users for whom
        /// NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ is true receive it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMessage(BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK e,
            bool m = false)
        {
            if (MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD || e == null || JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG == null) return;
            // The try covers the whole loop, so an exception on one recipient ends the broadcast
            // for everyone after it. It is reported through ayc.
            try
            {
                byte[] bytes = null;
                // Bytes are serialized again only when the value compared below differs from the
                // last one. Slot values 5, 5, 7 in that order mean two serializations.
                int lastPacketId = -1;
                KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN habboInfo = null;
                // Slots with id 0 are skipped. The order of the rest decides how often the cached
                // bytes get rebuilt.
                foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI currentSlot in JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG
                             .BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE().Where(habboSlot =>
                                 habboSlot.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP != 0)
                             .OrderBy(habboSlot =>
                                 habboSlot.APKJCELHOIHPJPGIFNBDCPFMDJIHLMAKHLDF.IHPAEPAJLDEGHKOBIJKDIAGMGJPJCBCEIAI)
                             .ThenBy(habboSlot =>
                                 habboSlot.APKJCELHOIHPJPGIFNBDCPFMDJIHLMAKHLDF.PAFPNABOKAIJOKIDDKAHHLDMPBCKAOIALFD))
                {
                    habboInfo = currentSlot.GetClient();
                    // Clients with BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF set are skipped.
                    if (habboInfo == null || habboInfo.BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF) continue;
                    if (m && !NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(habboInfo)) continue;

                    if (habboInfo.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO != lastPacketId)
                    {
                        lastPacketId = ((JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB)azk(currentSlot))
                            .LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;
                        // ayb serializes the packet for the client's
                        // BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB. Later slots reuse these bytes.
                        bytes = (byte[])ayb(e, habboInfo.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB);
                    }

                    Quantum.Communication.ConnectionInformation connection =
                        habboInfo.JKJFHCNIENBMOEKHNNPDACMOCNIBILIDFAPM();
                    if (connection == null) continue;
                    connection.DHGGHALBNLBKPDMMGCAEPAALNNKLFPGABPAL(bytes);
                }
            }
            catch (Exception ex)
            {
                ayc(ex, "Room.SendMessage");
            }
        }

        /// <summary>
        /// Sends several packets as one concatenated byte array. A null or empty collection sends
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMessage(ICollection<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> s)
        {
            if (MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD || s == null || s.Count == 0 ||
                JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG == null) return;
            try
            {
                byte[] bytes = null;
                int lastPacketId = -1;
                int offset = 0;
                KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN
                    habboInfo = null; // Declare habboInfo outside the if block
                foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI currentSlot in JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG
                             .BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE().Where(habboSlot =>
                                 habboSlot.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP != 0)
                             .OrderBy(habboSlot =>
                                 habboSlot.APKJCELHOIHPJPGIFNBDCPFMDJIHLMAKHLDF.IHPAEPAJLDEGHKOBIJKDIAGMGJPJCBCEIAI))
                {
                    habboInfo = currentSlot.GetClient();
                    if (habboInfo == null || habboInfo.BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF) continue;
                    // The cache key here comes from the slot's
                    // NFKLCGHHPNHBAPNCDNPLDJGHBFHHJOJPJEJL result.
                    int packetId = currentSlot.NFKLCGHHPNHBAPNCDNPLDJGHBFHHJOJPJEJL()
                        .LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO;

                    if (lastPacketId != packetId)
                    {
                        lastPacketId = packetId;
                        // The array is sized from the sum of each packet's
                        // KNFAEHCCKCAHDNKCDNJGKNNGFIHEOALPEOFF. For sizes 10 and 6 it is 16 bytes,
                        // and the second packet is copied starting at offset 10.
                        bytes = new byte[s.Sum(packet => packet.KNFAEHCCKCAHDNKCDNJGKNNGFIHEOALPEOFF)];
                        // offset restarts at 0 for each rebuild, so every array is filled from its
                        // start.
                        offset = 0;
                        foreach (DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH packet in s)
                        {
                            byte[] d = packet.IPEAAMOLJLMKALGGKFDHKALIGFPIJPNAFIIJ(habboInfo
                                .BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB);
                            for (int i = 0; i < d.Length; i++)
                            {
                                bytes[offset] = d[i];
                                ++offset;
                            }
                        }
                    }

                    // A slot whose client or connection is null is passed over without error.
                    currentSlot.GetClient()?.JKJFHCNIENBMOEKHNNPDACMOCNIBILIDFAPM()
                        ?.DHGGHALBNLBKPDMMGCAEPAALNNKLFPGABPAL(bytes);
                }
            }
            catch (Exception ex)
            {
                AJEBGOMMLNDJMILGLODFEHIHMHPKAPDPOHCG.FDFEKKJCJIPDHLNFCGFOKIDLEKGNACEIJKFH
                    .GAANBHLGICFIAGHEJHPIGDBAJENCPLNMLODK(ex, "Room.SendMessage List<ServerPacket>");
            }
        }

        /// <summary>
        /// Hands the string to every slot's client. Unlike SendMessage, there is no filter on slot
        /// id 0 or on BJMLHBEPBPFAHLLKFBNDLOMLEHAHNIHLNKBF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LLFGJPELOPNLPHOANKHEPFDBFPGFHIPDGKPL(string e)
        {
            if (MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
                return;

            foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI habboSlot in JCAHKCIANGMKCHFPMFDHMFBPNJDGLHLCOCMG
                         .BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN habboInfo =
                    habboSlot.GetClient();
                if (habboInfo == null)
                    continue;

                habboInfo.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD(e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopTimers()
        {
            // The flag is cleared first, then both timers are stopped.
            BMLEGGACPFJEDEIIDIJKCDFEPFOIFIKKLMAM = false;
            JHNKLJPIKLNHFDFIMJGEBLPDIKEEHDDMIAJK.Stop();
            FKPDGKIEPBAAGFPEKBJCHPMLELAIODDLCKOK.Stop();
        }

        /// <summary>
        /// The rollers' speed the roller command set on the room, as the item manager was given it.
        /// </summary>
        public int GDGBPOEMKLAIILHEOODMJKHDMDNDADBGFBEN;

        /// <summary>
        /// The room's game rounds end: its game timer ran down (userTriggered false, so the freeze
        /// game fires the game-end trigger) or a user set the timer again (true).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GIAKFGNDNFLDDEDMENCHMFCCMFFGLKLLPGMM(bool userTriggered)
        {
            // Each game object is optional. A null one is skipped, and when both are set the first
            // one ends its round before the second is told.
            if (LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA != null)
            {
                LHOPMBGOINFDJDECNLKDNACMMBFJOCDBPEAA.EndRound();
            }
            if (CELACOIAILLJGBINLAOMPPDDMCMPOINMIEGB != null)
            {
                CELACOIAILLJGBINLAOMPPDDMCMPOINMIEGB.JIJHHAFFMFLPCFPECPAMONFLFCFKLHJCDOGA(userTriggered);
            }
        }

        /// <summary>
        /// A game-end item's trigger ends the room's game rounds, as the game timer running down
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EPEGIEIANNMNFCFDGIJMBEIDBFKILAOAENOO()
        {
            // Passes false, the same value the game timer uses when it runs down.
            GIAKFGNDNFLDDEDMENCHMFCCMFFGLKLLPGMM(false);
        }

        /// <summary>
        /// Closes the room's word quiz: an open question ends and its totals go to the room. The
        /// hotel's quiz state change and a quiz item's trigger call it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BFHJEPPKGCPIFCJCBKGIAAADCGGFBCKDIADK()
        {
            NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG.ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE quiz = MGJNNFJLHEFBHODPGANCNACCOHIPPOBNOGDI;
            // With no quiz, or one that is not active, nothing is sent.
            if (quiz == null || !quiz.IsActive)
                return;

            // Goes through the list overload of SendMessage, which drops an empty collection.
            SendMessage(quiz.BBONGGDDMOHPOHAFEIFKLLOBNGCIGHKJJNEI());
        }

        /// <summary>
        /// A user stepped onto a team tile: tile A puts them in the red team, tile B in the blue one,
        /// with the team's effect; stepping onto the tile of the team they are in takes them out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ABPEEFBKAEOKEMICEEHPEFNECPEPKIOJHDPE(int itemId, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item)
        {
            if (user == null || item == null || item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC() == null)
                return;

            // Only TeamTileA gives Red. Every other tile type falls to Blue.
            EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP team = item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB == FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.FPLOECEPHHAEBPGNHNHGNJBGEKJNFGKLLJCB.TeamTileA
                ? EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Red
                : EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.Blue;
            // Stepping onto the user's own team's tile clears the team and sets effect 0, so the
            // tile works as a toggle.
            if (user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL == team)
            {
                user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = EOAKPIBCOMDOLHIJAJKOHMBOINEKGNOOMDFI.IJMBNBKGMBPKNOBGJBBLGLIKGIFAPDBJJOLP.None;
                user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(0);
                return;
            }

            user.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL = team;
            // The effect number is the team enum's integer value plus 32.
            user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM((int)team + 32);
        }

        /// <summary>
        /// Whether a ball the user kicked may roll onto (x, y): the tile is on the map and no other
        /// avatar stands there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool FNCCINLKDMNBKKHHAIOFAAJBNJADBALLOJED(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF ball, int x, int y)
        {
            // A tile that fails the map check with false as its third argument is refused before
            // anyone standing on it is looked up.
            if (!CCLEJEJIBBHJHAOBIIBHDCGALKFJBODLJPPK.JLPNCCPENALDJJIMCMFHMHINMHCNGFHAFKPC(x, y, false))
                return false;

            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI standing = CCLEJEJIBBHJHAOBIIBHDCGALKFJBODLJPPK.NFDMHFPBDNOKHCKEOOGMNMNPAOBHPIDIALOJ(new System.Drawing.Point(x, y));
            // The kicking user's own tile counts as free. Only a different avatar on the tile
            // blocks the move.
            return standing == null || standing == user;
        }

        /// <summary>
        /// Whether the user already has an exchange (a trade or a request) open in the room, which
        /// a new request to or from them is refused for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GHLMOLBMOMLAJNMNNOJMMECPCKGDCCDENJHG(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user)
        {
            // An exchange lookup by the user's slot id that returns anything means the user is
            // busy.
            return OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(user.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP) != null;
        }
    }
}
