/*
 * Reads a moderation packet holding a count followed by that many user ids, and passes each id,
 * together with the sender's session, to AFDAENIEMBFKBAEJIFPHBDEJDLCEEJOKMFJI on the object that
 * GetModerationManager returns. The handler EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO reads nothing
 * from the packet unless the session exists, its user object exists and that user's permission
 * object grants "mod_tool". Static helpers take object arguments, cast them back to concrete types
 * and make single calls. The class keeps no fields.
 */
using System.Runtime.CompilerServices;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;

namespace Quantum.communication.packets.incoming.moderation
{
    internal partial class ModPerformRoomActionFromForumPostEvent : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModPerformRoomActionFromForumPostEvent()
        {
            // Initialize runs before the per-instance hook, and it runs again for every handler
            // constructed.
            Initialize();
            ffq((object)this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state, so it needs
        /// nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ffq(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM _request)
        {
            int PeopleAffected;
            int count;
            // The short-circuit order matters: Session is tested before GetHabbo casts it and
            // calls through it, and the user object is tested before its permission object is
            // read.
            if (Session == null || GetHabbo(Session) == null || !Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("mod_tool"))
                return;

            // The first integer is the number of ids that follow, so a value of zero or less skips
            // the loop.
            count = PopInt(_request);

            PeopleAffected = 0;
            // Each pass reads one id and acts on it at once. A count of 3 reads three more
            // integers and makes three calls, and the game and manager are fetched again on every
            // pass.
            while (PeopleAffected < count)
            {
                int UserId = PopInt(_request);
                PerformAction(GetModerationManager(GetGame()), Session, UserId);
                PeopleAffected++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            // A null session would throw here, which the handler's null check prevents.
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopInt(object packet)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModerationManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).PABBFEIPIDPCJJGGOHGPKOJHFEIOGCLOMAPJ();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformAction(object moderationManager, object session, int id)
        {
            ((CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ.AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC)moderationManager).AFDAENIEMBFKBAEJIFPHBDEJDLCEEJOKMFJI((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session, id);
        }
    }
}
