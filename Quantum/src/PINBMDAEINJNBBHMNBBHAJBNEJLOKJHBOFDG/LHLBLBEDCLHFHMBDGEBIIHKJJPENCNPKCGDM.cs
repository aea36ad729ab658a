/*
 * Implements a chat command that moves another user in the caller's room to a spot one step from
 * the caller. The handler checks the arguments and looks up the named client, then that client's
 * user in the room. It rejects the caller as target and two target states, then picks an x/y
 * offset from a value on the caller's room user. After broadcasting a chat line to the room, it
 * bumps a counter on the caller only when two target fields match the room's map model, and it may
 * schedule a delayed session call. Each static helper casts its object argument and forwards
 * exactly one call.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
#pragma warning disable
namespace PINBMDAEINJNBBHMNBBHAJBNEJLOKJHBOFDG
{
    class LHLBLBEDCLHFHMBDGEBIIHKJJPENCNPKCGDM : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LHLBLBEDCLHFHMBDGEBIIHKJJPENCNPKCGDM()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }

         /// <summary>
         /// The three methods below return fixed strings: the command key, the argument hint and
         /// the description text.
         /// </summary>
         public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF()
        {
            return "command_super_pull";
        }
         public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD()
        {
            return "%usuario%";
        }
         public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID()
        {
            return "Atrae a un usuario sin limites";
        }
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string[] args)
        {
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN target;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI targetUser;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user;

            // With only one argument there is no name to look up, so the caller gets a prompt and
            // nothing else runs.
            if (args.Length == 1)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¿y el usuario?", 0);
                return;
            }

            // The name comes from args[1]; GetClientByUsername casts it back to string before the
            // lookup.
            target = (KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetClientByUsername(GetClientManager(GetGame()), (object)args[1]);
            if (target == null)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró a ese usuario", 1);
                return;
            }

            // The target's id is taken from the object GetHabbo returns, so the room lookup finds
            // them only if they are in this same room.
            targetUser = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)GetRoomUserByHabbo(GetRoomUserManager(room), ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(target)).GetId());
            if (targetUser == null)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró a ese usuario en la sala", 1);
                return;
            }

            // A caller naming themselves is refused by comparing the two names as strings.
            if (target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() == (string)GetUsername(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()))
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No.", 1);
                return;
            }

            // If this flag is set, or the integer field checked next is non-zero, the target
            // cannot be pulled and the caller is told so.
            if (targetUser.MJBBIHNBMKHFONNBEHNBKFIPLFGMDKGAPBNE)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes hacer eso ahora mismo con este usuario.", 1);
                return;
            }

            if ((int)targetUser.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != 0)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes hacer eso ahora mismo con este usuario.", 1);
                return;
            }

            // The caller's own room user is found by id; if it is missing the command ends without
            // any reply.
            user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(GetHabboId(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()));
            if (user == null)
                return;

            // An odd value is rounded down to the even value below it, so only 0, 2, 4 and 6 can
            // pick a move. For example, 3 becomes 2.
            if ((user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC % 2) != 0)
            {
                user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC--;
            }

            // With the caller at (5, 5), a value of 0 sends the target to (5, 4), 2 to (6, 5), 4
            // to (5, 6) and 6 to (4, 5). Any other even value moves nobody, but the chat line
            // below is still sent.
            if (user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 0)
            {
                targetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - 1);
            }
            else if (user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 2)
            {
                // MoveUserTo makes the same call as the other branches, only through a cast.
                MoveUserTo(targetUser, user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK + 1, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
            }
            else if (user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 4)
            {
                targetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ + 1);
            }
            else if (user.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 6)
            {
                targetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - 1, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
            }

            // The broadcast names the target and is sent whatever branch ran above.
            room.SendMessage(new NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "*Atrae con fuerza a " + target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + " aquí*", 0, user.OIAHOKEGPGAHDLHGKMBEHDKEJCDGBFGJKKKA), false);

            // Both this check and the next read the room's map model: this one inline, the next
            // through GetModel. A mismatch on either one ends the command before the counter
            // changes.
            if (targetUser.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA != ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetGameMap(room)).KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI)
                return;

            if (targetUser.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD != ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.DIBLCMNEICKKCJMGKIMHAMOJKBKIKODHGINI)GetModel(room.GetGameMap())).FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL)
                return;

            object habbo = GetHabbo(session);
            // Adds one to the caller's counter through a separate read and write.
            SetCounter(habbo, GetCounter(habbo) + 1);
            if (targetUser.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP != 8)
                return;
            // The delayed call runs only when this target field equals 8.
            LMGJOJAFMBBPFBEJDKAANHAJHGEFBBJBGFBD(session);
        }

        /// <summary>
        /// The method is async void, so the caller returns at the await and gets no task to
        /// observe. After 2000 ms it passes -1 to the session.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async void LMGJOJAFMBBPFBEJDKAANHAJHGEFBBJBGFBD(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session)
        {
            await System.Threading.Tasks.Task.Delay(2000);
            session.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(-1);
        }
        /// <summary>
        /// Each helper below returns object, so every call site casts the result back to the
        /// concrete type it needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGame() { return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClientManager(object game) { return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE(); }

        /// <summary>
        /// A username that is not a string fails the cast here with InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClientByUsername(object clientManager, object username) { return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO)clientManager).HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL((string)username); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUserManager(object room) { return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object client) { return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)client).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUserByHabbo(object userManager, int habboId) { return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN)userManager).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habboId); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUsername(object habbo) { return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHabboId(object habbo) { return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).GetId(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveUserTo(object roomUser, int x, int y) { ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)roomUser).FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(x, y); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGameMap(object room) { return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetGameMap(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModel(object gameMap) { return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)gameMap).KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL(); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCounter(object habbo) { return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).PDMADOOMNCHKKNENEBLBJNFFNIACEFOCNNME(); }

        /// <summary>
        /// Paired with GetCounter: the handler reads, adds one and writes the result back through
        /// these two calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCounter(object habbo, int value) {((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).KKMHBIABJJKJJJBCFNENJFAKOJADPMPPKBGJ(value); }
    }
}
