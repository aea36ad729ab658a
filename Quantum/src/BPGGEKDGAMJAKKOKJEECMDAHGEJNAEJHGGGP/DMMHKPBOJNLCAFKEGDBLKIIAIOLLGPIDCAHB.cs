/*
 * Handles one incoming message by setting a counter field on the session to zero, but only after a
 * user lookup on that session succeeds. The handler keeps no state: its constructor only runs a
 * shared static initialization call, and a static helper casts the untyped session back to its
 * type to fetch the user.
 */
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using System.Runtime.CompilerServices;

namespace BPGGEKDGAMJAKKOKJEECMDAHGEJNAEJHGGGP
{
    internal class DMMHKPBOJNLCAFKEGDBLKIIAIOLLGPIDCAHB : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {

        /// <summary>
        /// Resets the session's idle counter to zero, but only when the session has a user. Before
        /// that, the message is silently ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            if (GetUser((object)session) != null)
                session.GIOKAOJOFJGKCPDFAEPHFENAOGAMACJIKGHM = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DMMHKPBOJNLCAFKEGDBLKIIAIOLLGPIDCAHB()
        {
            Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUser(object session)
        {
            // The cast throws InvalidCastException for any object that is not the session type;
            // the handler above always passes the session it received.
            return ((JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }
}
