/*
 * Answers an incoming message by sending the client a WALKAWAY notice with empty text, skipping
 * the send when the client's FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO call returns null. The message
 * content plays no part in the result. The constructor runs the shared static call before passing
 * the instance on.
 */
namespace DDHHBKEAGNJDNPLBGLBAKKBGCJFINJMMHGHL
{
    using System.Windows.Forms;
    using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
    using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
    using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
    using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;

    public partial class KPOKKFEMKMKNBOFOKIBHALALLLLLNIAPMOBO : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        /// <summary>
        /// The null check comes first, so a null result ends the call before any notice is sent.
        /// The trailing 24 matches the value the other handlers pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client,
            OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
        {
            // Sends nothing unless this call returns non-null.
            if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;
            // Sends the WALKAWAY notice with an empty text.
            PHECDPBODDMMBFHLDPAEHIMKFECDJBECPKED.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG(NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF.WALKAWAY, client, "", 24);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KPOKKFEMKMKNBOFOKIBHALALLLLLNIAPMOBO()
        {
            // Runs first, as in the other handlers' constructors.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            // The called method has an empty body.
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }
    }
}
