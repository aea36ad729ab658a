/*
 * Puts one inventory item into the trade its user is already part of. The handler checks the
 * session and that its user is in a room, then looks the room up. It finds the user's trade there,
 * reads an item id from the message, finds that item in the user's inventory and offers it. Each
 * step goes through a static helper that casts an object argument and makes one call. A failed
 * step ends the request with no reply.
 */
using System.Runtime.CompilerServices;
using AAOJNBNBEKFAOEKLLKBPIPOMODKJLEKJHODH;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using POCKNMBFGGMEMBNGMKIFOEGDDFABDAMBBNPM;

namespace ABNONAPFNOHIJDPLKDHDGLJEAPLKBANOLHHF
{
    internal partial class FPJAGHDNEGHOIPKLCKGDNKLEFHNLFGNKOPGF : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            // The short-circuit means GetHabbo runs only on a non-null session, and InRoom runs
            // only on a non-null user.
            if (e == null || GetHabbo(e) == null || !InRoom(GetHabbo(e)))
            {
                return;
            }

            LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
            // The lookup works in the try-get style: it returns false when no room is found, and
            // the handler stops before room is used.
            if (!((PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetGame()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(e)).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
            {
                return;
            }

            // The trade is found by the session user's id, so a null result means this user has no
            // trade in the room.
            MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI trade = (MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI)GetTrade(room, e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (trade == null)
            {
                return;
            }

            // ReadInt pops the next int from the message, which is the item id. A lookup that
            // finds nothing yields null and the request ends.
            LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item = (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)GetInventoryItem(((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(e)).EPMDJNPKICJAFGCEIBCLGJOKPIAGJPIGCHEB(), ReadInt(m));
            if (item == null)
            {
                return;
            }

            // The offer is made under the same user id that located the trade, so the item goes to
            // this user's side.
            OfferItem(trade, GetUserId(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FPJAGHDNEGHOIPKLCKGDNKLEFHNLFGNKOPGF()
        {
            // Every constructor in this document makes this same static call first. Here it is
            // followed by the empty hook.
            Initialize();
            fnk(this);
        }

        /// <summary>
        /// These helpers take object and cast it. An argument of any other type throws
        /// InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object e)
        {
            return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InRoom(object e)
        {
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTrade(object e, int m)
        {
            return ((LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)e).OLPJKCNBBAJCOLCDICGBPGHNPPOAMHIDOAGL(m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadInt(object e)
        {
            return ((BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopInt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInventoryItem(object e, int m)
        {
            return ((AJMFBCAAAKDFNIAHFNJMGBOCBADGKAHJIHAK)e).LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserId(object e)
        {
            return ((DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).GetId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OfferItem(object e, int m, object o)
        {
            ((MNJMPGDDCMHNDIJDODDHIAJEONEJBMPMGOOI)e).NNLBCOJHIMPOEJODEPGPOFFMMIKMKAFLFPEF(m, (LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void fnk(object instance)
        {
        }
    }
}
