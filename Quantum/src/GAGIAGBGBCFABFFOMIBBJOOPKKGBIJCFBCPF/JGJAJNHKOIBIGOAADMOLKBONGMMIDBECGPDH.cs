using Fleck;
using HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
namespace GAGIAGBGBCFABFFOMIBBJOOPKKGBIJCFBCPF
{
    partial class JGJAJNHKOIBIGOAADMOLKBONGMMIDBECGPDH : BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {

        public JGJAJNHKOIBIGOAADMOLKBONGMMIDBECGPDH()
        {
            // Passes this instance to sq when the handler is built.
            sq(this);
        }

        /// <summary>
        /// Replies with message 57, made of a converted value and a second user value separated by
        /// a comma, only for a connection that passes the check and has a user.
        /// </summary>
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, string m, IWebSocketConnection o)
        {

            {

                if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC
                .ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()
                .IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI().EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN(o))
                {
                    if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null)
                    {
                        e.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("57|" + HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.BoolToEnum(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().LBKHIPIBBGOJHFCNNPHHCFPKAGDJEOGKGLPG().CCGDPGMINMBEOADCFHHDMFPIHIBFCNFPEAIF()) + "," + e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().HMOMECINFKANJEELHIBEBJDMIGGNJFAECJMC());

                    }
                    else return;
                    return;

                }
            }
        }


        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void sq(JGJAJNHKOIBIGOAADMOLKBONGMMIDBECGPDH instance)
        {
        }
    }
}
