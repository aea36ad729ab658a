/*
 * Handles an incoming message for a session. It stops quietly when the session or the object
 * GetSessionUser returns is null. Otherwise it pops an int and then a string from the message, and
 * passes both to that object's method through ApplyToUser. The constructor runs the static
 * Initialize each time an instance is created.
 */
using System.Runtime.CompilerServices;

namespace FLNFFKOFANDLAHDGBLGJJDHAFJKONKADHEIN
{
    public class JMBKGPIPCLOKGOCBIMDMLGINJHPNKMIOOHDJ : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e,
            OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
        {
            if (e == null)
            {
                return;
            }

            if (GetSessionUser(e) == null)
            {
                return;
            }

            // The int must be popped before the string, because the pops consume the message in
            // order; swapping them would read each field from the wrong position.
            int value = m.PopInt();
            string text = (string) ReadString(m);
            ApplyToUser(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(), value, text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JMBKGPIPCLOKGOCBIMDMLGINJHPNKMIOOHDJ()
        {
            Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionUser(object e)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)e).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadString(object e)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)e).PopString();
        }

        /// <summary>
        /// The untyped arguments are cast back to their real types before the call, so a caller
        /// passing the wrong type gets an InvalidCastException instead of a silent failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyToUser(object e, int m, object o)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)e).MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD(m, (string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
