/*
 * Handles a message carrying a quest id. It resolves the quest through the shared manager's quest
 * store, calls that store again with the sender, the quest's own id and false, and then replies to
 * the sender. The reply is built from the quest and a value taken from the sender. A missing quest
 * ends the call with no store call and no reply.
 */
using System.Runtime.CompilerServices;

namespace AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP
{
    internal partial class FHLEGJNGKKCHBOAEFPAJIKJJKFPICGIABNCG : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // Takes the next int from the message body; nothing else is read from it.
            int id = m.PopInt();
            EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.Quest target = (EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.Quest)((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG()).DBELOOJLFHAOJKOCDOLAMCFBLJBNEDHNDLEH(id);
            if (target == null)
            {
                return;
            }
            // The store receives target.Id, the id of the object the lookup returned, rather than
            // the popped value itself.
            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().GGNHFOIAGNMBHJBDAGOCOGOOKMHDABEIOPEB(e, target.Id, false);
            e.SendMessage(new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.IJPIGBIKMPGANIELMPEDBKNLONLOBEOAFIKD(target, (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FHLEGJNGKKCHBOAEFPAJIKJJKFPICGIABNCG()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            hmb(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void hmb(object instance)
        {
        }
    }
}
