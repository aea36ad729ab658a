/*
 * Handles a client packet that flips one boolean setting on a pet the sender owns in their current
 * room. EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO gets the room from the session's user, reads the pet
 * id from the packet, looks up that pet's room user and runs a chain of checks. Any failed check
 * returns quietly with nothing changed. On success it toggles the flag, marks the pet data
 * NeedsUpdate and sends the room a message built from the pet's room user id and pet data. Each
 * static helper casts an object argument to a known type and makes one call on it.
 */
namespace KNODLDMMKAOPJPIAMELMICJGGIHEKLJJMLJH
{
    using System.Runtime.CompilerServices;

    internal class BDCELLAAMKDLFLJDIFGGPDAHDBLNFBNCNGKB : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI petUser;

            // The room manager comes from the object JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC returns.
            // GetRoomManager casts that object, so an object of any other type throws
            // InvalidCastException here rather than ending the request quietly.
            var roomManager = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)GetRoomManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC());
            if (!roomManager.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(GetCurrentRoomId(GetHabbo(session)), out room))
            {
                return;
            }

            // PopInt is the only read from the packet, so the pet id must be the packet's first
            // value.
            int petId = packet.PopInt();
            if (!room.GetRoomUserManager().LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(petId, out petUser))
            {
                return;
            }

            // A successful lookup can still return a room user with no
            // LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI. That case is ignored, just like a null user.
            if (petUser == null || petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI == null)
            {
                return;
            }

            // The pet data must pass HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ before anything changes;
            // a false result ends the request.
            if (!CheckPetData(petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI))
            {
                return;
            }

            // Only the pet's owner may change it.
            if (petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != GetHabboId(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
            {
                return;
            }

            // Each accepted request inverts the flag, so two identical packets in a row leave it
            // at its starting value.
            petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.CKPHHMLAFGNDBGMFGNHJPKKJPCGPIBNIFCMN = !petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.CKPHHMLAFGNDBGMFGNHJPKKJPCGPIBNIFCMN;
            // No database call is made here; setting NeedsUpdate only marks the pet data's state.
            petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.GONOGBKAEPCDBIHFFBIIIBIPEJAENMGKBLCK = IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.AIBDFAFLIINGEOEHLNLJNFIKIEEHFELMEDOI.NeedsUpdate;

            // The message carries the pet's room user id and the updated pet data, so it reflects
            // the value just toggled.
            room.SendMessage(new OMECLNIEMGMLKILJFBPMNBLIGHJNCIMBDJBC.KEAHFIKMJNIOFCAKFOMGOEFLGHIIMGOEMHHJ(petUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BDCELLAAMKDLFLJDIFGGPDAHDBLNFBNCNGKB()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCurrentRoomId(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA();
        }

        /// <summary>
        /// The argument is cast before the call, so passing an object of another type throws
        /// InvalidCastException rather than returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPetData(object petData)
        {
            return ((IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP)petData).HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHabboId(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId();
        }
    }
}
