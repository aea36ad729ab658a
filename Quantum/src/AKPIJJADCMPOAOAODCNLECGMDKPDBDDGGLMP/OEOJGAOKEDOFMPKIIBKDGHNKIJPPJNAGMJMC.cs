/*
 * Answers a request by reading a collection of ProfileRecord entries from the manager that the
 * game object exposes, wrapping that collection in one outgoing packet and sending it back on the
 * connection the handler was called with. The static helpers only cast their object arguments to
 * concrete types and forward a single call, so the handler keeps no state of its own.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace AKPIJJADCMPOAOAODCNLECGMDKPDBDDGGLMP
{
    internal class OEOJGAOKEDOFMPKIIBKDGHNKIJPPJNAGMJMC : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // The manager is reached through GetGame and then GetManager, and is cast to the type
            // that supplies the entries; a failing cast throws InvalidCastException here, before
            // anything is sent.
            ICollection<HIIBNHDJOHHFDMCAJIAHJDMHKDHBHPHLPOGL.ProfileRecord> entries = ((KHKIFFGELMPMKLDCHJAGPINPIGPLHLPBPILE.ODEPJFEHCJGPGBLLHGJDGABOEMOBLJCNAAOO)GetManager(GetGame())).HCFHAGPKAFFNDLENAEEMEECDFMIMNOPKGHCH();
            SendPacket(e, new DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA.NOGOJLJKOLMOPJCDGOKKKEAEEOAFILCBCFOG(entries));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OEOJGAOKEDOFMPKIIBKDGHNKIJPPJNAGMJMC()
        {
            // The constructor does nothing but the shared setup call that the other handlers also
            // make.
            InitializeRuntime();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        => HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManager(object e)
        => ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)e).LKPFHPNGFANHOKAAKDHMHHKIGLCCFFOGPCOF();
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendPacket(object e, object m)
        => ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)m);
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        => JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
    }
}
