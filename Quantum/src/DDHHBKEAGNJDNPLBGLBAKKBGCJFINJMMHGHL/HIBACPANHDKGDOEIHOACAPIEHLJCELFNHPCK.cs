/*
 * Answers an incoming message by sending the client a COMPOSER notice with empty text, but only
 * when the client's FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO call returns non-null. The message
 * argument is never read. Building the handler runs the shared static call and then passes the new
 * instance to hvu.
 */
namespace DDHHBKEAGNJDNPLBGLBAKKBGCJFINJMMHGHL
{
    using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
    using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
    using System.Runtime.CompilerServices;
    using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
    using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
    using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
    using System.Collections.Concurrent;
    using System.Security.Cryptography;

    public partial class HIBACPANHDKGDOEIHOACAPIEHLJCELFNHPCK : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        /// <summary>
        /// The result depends only on the client, and the trailing 24 is passed unchanged, as in
        /// the other handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client,
            OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
        {
            // Sends nothing unless this call returns non-null.
            if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;
            // Sends the COMPOSER notice with an empty text.
            PHECDPBODDMMBFHLDPAEHIMKFECDJBECPKED.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG(NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF.COMPOSER, client, "", 24);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HIBACPANHDKGDOEIHOACAPIEHLJCELFNHPCK()
        {
            // Runs before the instance is handed to hvu, so whatever it sets up is in place first.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            // hvu has an empty body, so this call leaves the instance as it is.
            hvu(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void hvu(object instance)
        {
        }
    }
}
