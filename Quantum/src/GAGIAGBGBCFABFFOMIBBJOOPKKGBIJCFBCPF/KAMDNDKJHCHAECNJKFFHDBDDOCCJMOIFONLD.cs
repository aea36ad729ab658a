using Fleck;
using HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
    partial class KAMDNDKJHCHAECNJKFFHDBDDOCCJMOIFONLD : BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {

        public KAMDNDKJHCHAECNJKFFHDBDDOCCJMOIFONLD()
        {
            // Passes this instance to sr when the handler is built.
            sr(this);
        }

        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, string m, IWebSocketConnection o)
        {

            {

                // Only the exact string "1" enables the option. Any other message, including an
                // empty one, disables it.
                bool enabled = m == "1";

                // A null user is ignored, so nothing changes.
                if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                    return;

                e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().FNPMPMALKEAPFKLBCFIHIONACPIPKBFLNBJO(enabled);

            }
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void sr(KAMDNDKJHCHAECNJKFFHDBDDOCCJMOIFONLD instance)
        {
        }
    }
}
