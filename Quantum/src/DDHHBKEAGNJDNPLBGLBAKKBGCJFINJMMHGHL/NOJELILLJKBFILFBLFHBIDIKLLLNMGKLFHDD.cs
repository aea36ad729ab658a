/*
 * Passes one string from an incoming message along for a client. It first checks the client's
 * FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO result and returns early on null. Otherwise it pops the
 * string and hands it, with the ERROR_GENERIC member and 24, to
 * PHECDPBODDMMBFHLDPAEHIMKFECDJBECPKED.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG.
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

    public partial class NOJELILLJKBFILFBLFHBIDIKLLLNMGKLFHDD : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client,
            OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM message)
        {
            // Returning here leaves the message unread, so its string is consumed only when this
            // lookup is non-null.
            if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;
            // This is the handler's only read of the payload, and it takes the next string the
            // message holds.
            string msg = message.PopString();
            // The popped text goes through unchanged, where the OBJECTS handler passes an empty
            // string instead, and 24 is the same last argument in both handlers.
            PHECDPBODDMMBFHLDPAEHIMKFECDJBECPKED.ELCIJIFGKPIIMBPGFFODCLJKBNHGHGAPCLKG(NEGGLADIJFLDAIDAJJEHIOKLMMMCMFDHJGOF.ERROR_GENERIC, client, msg, 24);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NOJELILLJKBFILFBLFHBIDIKLLLNMGKLFHDD()
        {
            // This call runs before hvt, so it precedes any per-instance work.
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            hvt(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void hvt(object instance)
        {
        }
    }
}
