/*
 * Handles an incoming message for a client by first checking the client's
 * FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO result and doing nothing when it is null. Otherwise it
 * calls PHECDPBODDMMBFHLDPAEHIMKFECDJBECPKED.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG with the OBJECTS
 * member, the client, an empty string and 24. The message payload is never read.
 */
namespace DDHHBKEAGNJDNPLBGLBAKKBGCJFINJMMHGHL {
    using CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO;
    using NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF;
    using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
    using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
    using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
    using System.Collections.Concurrent;
    using System.Security.Cryptography;

    public partial class BNDNHMNEJGNFPMCEGMFCIDGONGPHKIDLMEFB : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client,
            OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message) {
            // A null result ends the call before anything is passed on, so only clients for which
            // this lookup yields a value reach the call below.
            if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;
            // Unlike the ERROR_GENERIC handler, which pops a string from the message, this one
            // passes an empty string and leaves the message unread.
            PHECDPBODDMMBFHLDPAEHIMKFECDJBECPKED.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG(NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF.OBJECTS, client, "", 24);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BNDNHMNEJGNFPMCEGMFCIDGONGPHKIDLMEFB() {
            // This call runs before the hook, so it happens ahead of any per-instance work on the
            // new handler.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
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
