/*
 * Reads two discarded integers, an integer mode and a string, then broadcasts a composer built
 * from that string and the sender's user id. Mode -1 sends it through the sender's current room,
 * using an object obtained from that room. Mode -2 sends it through an object reached from the
 * static game accessor, after checking that the sender is in a room and that the source object
 * exists. Any other mode value reads the packet and does nothing more.
 */
namespace KMAODCFLOCDIDPBAGDNJHEFCDAMIAMEEGPCN
{
    internal class LIEIEBNCJJHMOGHFCJJOOCCJKCBMKLPHLIOH : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM Packet)
        {
            // The discarded reads keep the later Pop calls in step with the packet's field order.
            // Removing one would move teleOneId and teleTwoId onto the wrong values.
            Packet.PopInt()/*PopInt()*/;
            var teleOneId = Packet.PopInt();/*PopInt()*/
            Packet.PopInt()/*PopInt()*/;
            // teleTwoId is a string, and it is the text passed to BuildComposer in both branches.
            var teleTwoId = Packet.PopString();/*PopString()*/

            if (teleOneId == -1)
            {
                var room = Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
                // A missing room or room object ends the request with no reply. GetRoomComponent
                // is called again on the next line, so it is evaluated twice.
                if (room == null || GetRoomComponent(room) == null)
                    return;

                // The composer is built from the room object, the string and the sender's id. It
                // is sent to the room with false as the second argument.
                room.SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)BuildComposer(GetRoomComponent(room), teleTwoId, ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(Session)).GetId()), false);
                return;
            }

            if (teleOneId == -2)
            {
                // A current room is required here even though the send below does not use it.
                if (GetCurrentRoom(GetHabbo(Session)) == null)
                    return;

                // This null check guards the value that the send below fetches again from the same
                // static accessor and passes to BuildComposer as its source. The result goes out
                // with an empty string as the second argument.
                if (((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).DAJKHEBLKCIOMOAEPANEKMBGGCPPHGICDLML() == null)
                    return;

                ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().SendMessage((DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH)BuildComposer(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DAJKHEBLKCIOMOAEPANEKMBGGCPPHGICDLML(), teleTwoId, ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(Session)).GetId()), "");
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LIEIEBNCJJHMOGHFCJJOOCCJKCBMKLPHLIOH()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomComponent(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).MDGILCCHDNJCMCEDNGLFBNKKAKBFCBMCPODE();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        /// <summary>
        /// The string cast lets null through but throws InvalidCastException for any other
        /// non-string object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BuildComposer(object source, object message, int userId)
        {
            return ((NILGMPJKAHELLOOJNKIFIGGOFPBBNMHEHHLG.ONOLNOONLDDOIOPGBJPNANCBPBOPAKIPHEFE)source).DNPAGFFPKPEADMLEMCLIBIAEDJHFJADMFFCB((string)message, userId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
        }

        /// <summary>
        /// Reads the static accessor afresh on every call instead of keeping the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }
    }
}
