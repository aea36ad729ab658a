using System.Linq;
using Fleck;
using HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
    class HBPGMMLAPMILPAEBIEFLDJAGLDCKMDHFEJNA : BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {

        /// <summary>
        /// Sends a staff-facing bubble notification that a new user is asking for a guide; the
        /// bubble links to a navigator goto event built from a value of the requesting user. The
        /// message text m is not read.
        /// </summary>
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, string m, IWebSocketConnection o)
        {
            // Only a connection that is still available produces a notification; a closed socket
            // makes this a no-op.
            if (!o.IsAvailable)
                return;

            HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().IKODJFFAHHNFNHMPNJHAKLMIPICCHIIAFDOD(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("icon_hotel", string.Concat(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), " está solitando un guía Lince. (usuario nuevo)"), "BUBBLE", "event:navigator/goto/" + e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), ""), 0, 3);
        }

    }
}
