/*
 * Handles a client packet that removes a pet from the sender's current room and deletes its stored
 * rows. EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO gets the room from the session's user and takes the
 * packet's first int as the pet id. The pet data must exist, pass
 * HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ and belong to the sender. Only a failed room user lookup is
 * logged to the console; every other failure returns quietly. On success it clears two pet fields,
 * runs two DELETE statements on one database client that is disposed afterwards, and last removes
 * the pet's room user from the room.
 */
namespace KNODLDMMKAOPJPIAMELMICJGGIHEKLJJMLJH
{
    using System;

    using System.Runtime.CompilerServices;

    internal partial class OKHEGHJEMBMBDLKLOONFFAJEHDNNIGNHOENP : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI petUser;
            BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK dbClient;

            var roomManager = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)GetRoomManager(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC());
            // The current room id is read directly from the session's user. If no room is found
            // for it, nothing is logged and nothing changes.
            if (!roomManager.FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
            {
                return;
            }

            int petId = packet.PopInt();
            if (!((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)GetRoomUserManager(room)).LKOIJOCAACPNMFJGFJALPGDINFIGPEBMCNEH(petId, out petUser))
            {
                // The id is logged through string.Concat; for example, id 42 prints "Fail to get
                // pet id: 42". This is the only failure path that writes any output.
                WriteLine(string.Concat("Fail to get pet id: ", petId));
                return;
            }

            if (petUser == null || petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI == null)
            {
                return;
            }

            if (!CheckPetData(petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI))
            {
                return;
            }

            // Only the pet's owner may remove it.
            if (petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.FDFJHBMFJPCMFEKAAFMDJMLHLDECNBKGHPLG != session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())
            {
                return;
            }

            // These resets are applied to the in-memory pet data first. If a query below throws,
            // they stay applied, but RemoveBot is not reached because it runs only after the try
            // block finishes normally.
            petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK = 0;
            petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.HOHBCOMLKOJIKBLGCAEGEEDFHDNOBCGPBJJI = false;

            // GetQueryReactor returns one client, and both deletes share it. The finally block
            // disposes that client even when a query throws.
            dbClient = (BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.CFBKGGJBGLCEPCKIIDNJDBGCKNAJPNGICEOK)GetQueryReactor(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetDatabaseManager());
            try
            {
                ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)dbClient).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA((string)Concat("DELETE FROM `bots` WHERE `id` = '", petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL, "' LIMIT 1"));
                RunQuery(dbClient, string.Concat("DELETE FROM `bots_petdata` WHERE `id` = '", petUser.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.NJBLOJHNPOHGOOPCILBHBIACMIDIJAFBILNL, "' LIMIT 1"));
            }
            finally
            {
                if (dbClient != null)
                {
                    dbClient.Dispose();
                }
            }

            // The room user is removed by its MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, not by the pet
            // id read from the packet. The kicked argument is passed as false.
            RemoveBot(room.GetRoomUserManager(), petUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OKHEGHJEMBMBDLKLOONFFAJEHDNNIGNHOENP()
        {
            // The constructor makes a static call first and then passes the new instance to gwo.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            gwo(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUserManager(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLine(object message)
        {
            // The argument is cast to string, so a non-string message throws InvalidCastException
            // instead of being printed.
            Console.WriteLine((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckPetData(object petData)
        {
            return ((IPOOCFJECBPNNLBEEMJCBLNCDNADLBIDIHEK.GEGNABCDEPIODPPCGLEGAJINIJIJKJJOIOFP)petData).HEOBIHEGELKDPPBEAEMIEBKNHOHNKJGIJBHJ();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQueryReactor(object database)
        {
            return ((LMPBDMIEHLBKNBPECNAOJPGKAOCONAOGEMOB.DCJPNNANNBMJHGOHDKCDBJEKAMNMDAMGGLEO)database).LGFJGMAGGPBGOGCKBHPBCLMMBLIDPKOALGAK();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second, object third)
        {
            // string.Concat is given objects, so a numeric id is formatted as text between the two
            // string pieces. The result comes back typed as object, so callers cast it to string
            // before running it as a query.
            return string.Concat(first, second, third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunQuery(object dbClient, object query)
        {
            ((BHDJGOHALBJEBPJJICAOOHOEPLGEGIFNPOFJ.DOOEENOFBDCOPIFMKEPMFMJHCPNBBEGFIHCG)dbClient).MMIAABHBOFKJIENLKHLGGDMGINKGNJCNMKKA((string)query);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveBot(object roomUserManager, int virtualId, bool kicked)
        {
            ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)roomUserManager).KECNDGLLMBMEIBCKFABICJLEKHCEMDCFFHOE(virtualId, kicked);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void gwo(OKHEGHJEMBMBDLKLOONFFAJEHDNNIGNHOENP instance)
        {
        }
    }
}
