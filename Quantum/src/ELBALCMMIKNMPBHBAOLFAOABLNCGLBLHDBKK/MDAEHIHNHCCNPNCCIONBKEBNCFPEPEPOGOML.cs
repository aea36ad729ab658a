/*
 * Reads an optional comma-separated list from the packet and replies with up to three messages.
 * When fewer than 4 bytes remain, the list stays null and nothing more is read. The first reply is
 * sent only when the session's field differs from one specific enum value, and it is built from
 * the list plus a result computed from the session, -1 and the list. The other two replies follow
 * in every case.
 */
using System.Runtime.CompilerServices;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using NBIGFFHCIKNLLIFGDAHLIAGDICEDFFDMOIGE;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;

namespace ELBALCMMIKNMPBHBAOLFAOABLNCGLBLHDBKK
{
    public partial class MDAEHIHNHCCNPNCCIONBKEBNCFPEPEPOGOML : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            string[] values = null;

            if (packet.RemainingLength() >= 4)
            {
                // The first string is read only to move past it and its value is discarded; the
                // second string is split on commas, so one without commas yields a single-element
                // array.
                packet.PopString();
                values = packet.PopString().Split(new char[] { ',' });
            }

            if (session.BEHNIANOMOOEPLFPIMAABJAECOJPBPKCAAFB.CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ != CPJPANENBFHIPDMFOADCKDKBDFOPMCBGJFDJ.PRODUCTION_201611291003_338511768)
            {
                session.SendMessage(new MOFGGPFEOICJCDBMNGLDLJFOCDICPNMPLOKN(session, ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().PPJNPPELHGONFOILDCNKEFJHOFMJILEANCEB().KEBPDPBHJKAIMHLCDFLCBEAGOIBEAPMIEODE(session, -1, values), values));
            }

            session.SendMessage(new DEPFHHIICDPMPDEHMBIGDBKMINJKKIPHBJCB());
            session.SendMessage(new PCKJJNLCDDAJGKIKDOJIPFHLOEKFGJPKJHMD.FABDCDHPPFGEPNEPKMBMJEKPINPJPHLKCIJC());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MDAEHIHNHCCNPNCCIONBKEBNCFPEPEPOGOML()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL((object)this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }
    }
}
