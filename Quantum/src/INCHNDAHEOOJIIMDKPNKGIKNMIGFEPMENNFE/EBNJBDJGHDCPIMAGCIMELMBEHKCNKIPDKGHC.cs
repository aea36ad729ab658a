/*
 * Handles a packet that names a group. It first requires that the session has data attached. It
 * then reads a group id from the packet and looks the group up, returning without a reply if
 * either step finds nothing. Otherwise it passes the group's id to the session data, shuffles the
 * group's member dictionary into random order, and counts members whose
 * GJCDLIFHKPFIOCBECNHAEEACJOKLAGMDODEO value is 1, 2, 3 and 4. Finally it sends the session a
 * message built from the group and those four counts. The static helpers wrap each outside call,
 * taking object and casting back.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Linq;

namespace INCHNDAHEOOJIIMDKPNKGIKNMIGFEPMENNFE
{
    internal partial class EBNJBDJGHDCPIMAGCIMELMBEHKCNKIPDKGHC : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session,
            OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet
        )
        {
            // Created before the checks, so an early return drops it unused; its Generator is set
            // only once a group has been found.
            RandomOrder order = new RandomOrder();

            // A session with no attached data gets no reply, and the packet is not read at all in
            // that case.
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return;
            }

            // Reads one int from the packet as the group id. A null lookup result stays null
            // through the cast and ends the call below.
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI group = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)FindGroup(ReadInt(packet));

            if (group == null)
            {
                return;
            }

            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetSessionData(session)).JFIIOIHFHPENILOHKBAGPDAMPOCOKBPDGECN(GetGroupId(group));

            // A default-seeded Random. It must be set here, because OrderBy calls NextKey and
            // NextKey uses Generator.
            order.Generator = new Random();

            // OrderBy computes NextKey once per pair and sorts by those random ints. ToDictionary
            // then copies each pair, with key and value unchanged, into a new dictionary in that
            // order, and the new dictionary replaces the old one. For example, keys 7, 3 and 9
            // drawing 50, 10 and 30 are inserted as 3, 9, 7.
            group.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE = group.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE
                .OrderBy(new Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, int>(order.NextKey))
                .ToDictionary(
                    MemberSelectors.KeySelector ?? (MemberSelectors.KeySelector = new Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, int>(MemberSelectors.Instance.GetKey)),
                    MemberSelectors.ValueSelector ?? (MemberSelectors.ValueSelector = new Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>(MemberSelectors.Instance.GetValue)));

            // Each Count makes its own pass over the shuffled dictionary, so the four counts take
            // four passes. An empty group gives four zeros.
            int statusOneCount = group.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE.Count(MemberSelectors.StatusOneFilter ?? (MemberSelectors.StatusOneFilter = new Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, bool>(MemberSelectors.Instance.HasStatusOne)));
            int statusTwoCount = group.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE.Count(MemberSelectors.StatusTwoFilter ?? (MemberSelectors.StatusTwoFilter = new Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, bool>(MemberSelectors.Instance.HasStatusTwo)));
            int statusThreeCount = group.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE.Count(MemberSelectors.StatusThreeFilter ?? (MemberSelectors.StatusThreeFilter = new Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, bool>(MemberSelectors.Instance.HasStatusThree)));
            int statusFourCount = group.GDLMBJKKMDIHHBOJDJIOHBAKDDENOEJKFAPE.Count(MemberSelectors.StatusFourFilter ?? (MemberSelectors.StatusFourFilter = new Func<KeyValuePair<int, KNOHKCPGLOOIBGHIJGJDNBAJFHENLGMIDLOJ.MCMENDGCOMHKDJBGDJNHFBPGGHNHPCHKLCEO>, bool>(MemberSelectors.Instance.HasStatusFour)));

            // The composer receives the group after its member dictionary has been replaced,
            // followed by the counts for values 1, 2, 3 and 4 in that order.
            SendComposer(session, new JIOLMGOJGAPCGEFIKHBNGIDCAMBANNAGEPMP.BPOJBEKPJEFDLJBGJHIDNLKCNEJDFOCGHKOC(group, statusOneCount, statusTwoCount, statusThreeCount, statusFourCount));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EBNJBDJGHDCPIMAGCIMELMBEHKCNKIPDKGHC()
        {
            // Every construction runs the shared JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO call through
            // Initialize; the nested classes make the same call directly.
            Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadInt(object packet)
        {
            // The handler calls this once per packet, to get the group id.
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindGroup(int groupId)
        {
            // Returned as object; the handler casts it back to the group type and treats null as
            // no group.
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(groupId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSessionData(object session)
        {
            // The handler calls this only after the same session method has returned non-null.
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGroupId(object group)
        {
            // Supplies the id the handler hands to the session data.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)group).GetId();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendComposer(object session, object composer)
        {
            ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)composer);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
#pragma warning restore 1591
