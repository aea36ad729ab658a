/*
 * Reads a moderation packet, discards its first integer and takes the second as an id. It then
 * passes that id, with the sender's session, to BMEMPOPKEJLECMJBCEDONGBIPPOFFLNKPBKM on the game's
 * manager object. Before any read, the handler checks that the session and its user object exist,
 * then asks the user's PermissionComponent whether it grants "mod_tool". The static helpers take
 * object parameters and cast them back, so a mismatched type fails inside the helper.
 */
using System.Runtime.CompilerServices;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;

namespace Quantum.communication.packets.incoming.moderation
{
    internal partial class ModPerformRoomActionFromIssueEvent : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModPerformRoomActionFromIssueEvent()
        {
            Initialize();
            // The constructor runs the shared static Initialize call first, then the empty
            // per-instance hook.
            ffn((object)this);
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
        internal static void ffn(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM _request)
        {
            int o;
            // Both checks must pass before GetHabbo runs in the next test, because GetPermissions
            // would otherwise cast null and call through it.
            if (Session == null || Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
                return;

            if (!HasRight(GetPermissions(GetHabbo(Session)), "mod_tool"))
                return;

            // This value is discarded but must still be consumed so that the next PopInt returns
            // the id. A payload of 7 then 42 acts on id 42.
            _request.PopInt();
            o = PopInt(_request);

            // Exactly one call is made per packet, and the sender's session is passed along with
            // the id.
            PerformAction(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().PABBFEIPIDPCJJGGOHGPKOJHFEIOGCLOMAPJ(), Session, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPermissions(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRight(object permissions, object right)
        {
            // The right arrives as an object and is cast to string; the handler passes the literal
            // "mod_tool".
            return ((Quantum.HabboHotel.Users.Permissions.PermissionComponent)permissions).HasRight((string)right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopInt(object packet)
        {
            return ((OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM)packet).PopInt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformAction(object moderationManager, object session, int id)
        {
            ((CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ.AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC)moderationManager).BMEMPOPKEJLECMJBCEDONGBIPPOFFLNKPBKM((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)session, id);
        }
    }
}
