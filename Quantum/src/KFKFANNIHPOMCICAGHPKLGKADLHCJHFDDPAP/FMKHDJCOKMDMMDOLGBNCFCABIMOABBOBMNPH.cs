/*
 * Replies to any request with a fixed Spanish text, sent through a method on the session, and
 * never reads the message. The constructor makes the shared static call, then calls a hook whose
 * body is empty.
 */
using System.Runtime.CompilerServices;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace KFKFANNIHPOMCICAGHPKLGKADLHCJHFDDPAP
{
    internal partial class FMKHDJCOKMDMMDOLGBNCFCABIMOABBOBMNPH : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
			// The message m is ignored, so the reply is the same whatever the client sent.
			e.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("La suscripción en el HC, es gratuita para todos los miembros");
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FMKHDJCOKMDMMDOLGBNCFCABIMOABBOBMNPH()
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			// The hook has an empty body, so the constructor's only effect is the static call
			// above.
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
		}

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(FMKHDJCOKMDMMDOLGBNCFCABIMOABBOBMNPH instance)
        {
        }
    }
}
