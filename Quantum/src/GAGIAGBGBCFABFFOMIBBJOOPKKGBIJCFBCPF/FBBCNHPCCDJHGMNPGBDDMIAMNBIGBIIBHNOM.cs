/*
 * Answers a client message by sending a fixed event name to an object found through a value read
 * from the client's user. The handler stops early when that value is zero or below, or when the
 * lookup finds nothing. Only after both checks pass does it call the found object with the client
 * and the event name. The message text and socket are not read, and constructing the handler calls
 * an empty static hook.
 */
using System.Runtime.CompilerServices;

namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
    internal partial class FBBCNHPCCDJHGMNPGBDDMIAMNBIGBIIBHNOM : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN client, string message, Fleck.IWebSocketConnection socket)
        {
            FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA instance;

            if (client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC() <= 0)
            {
                return;
            }

            // The same value is read again as the lookup key, and instance is used only when the
            // lookup returns true.
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()
                    .KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB()
                    .OKJPKHNLBCBEIOAKHILMOOPJKAFCDKOHEOPH(client.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC(), out instance))
            {
                return;
            }

            // The event name is a literal, so every successful call sends the same text whatever
            // the message held.
            instance.LOKOAAILBFPJJJBJPLLDHDGFPJJABOOAHOHH(client, "ASSETS_DOWNLOADED");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FBBCNHPCCDJHGMNPGBDDMIAMNBIGBIIBHNOM()
        {
            ui(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void ui(FBBCNHPCCDJHGMNPGBDDMIAMNBIGBIIBHNOM instance)
        {
        }
    }
}
