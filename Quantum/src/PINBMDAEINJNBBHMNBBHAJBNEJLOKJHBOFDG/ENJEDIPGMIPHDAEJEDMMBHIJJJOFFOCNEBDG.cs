/*
 * Handles a chat command that pulls users toward the caller's current room. The execute method
 * reads parameters[1] and takes one of three paths. "all" makes one SendMessage call on the client
 * manager. "afk" walks the users of each room from the game's room collection and messages those
 * that pass a counter-and-flag test. Any other word is looked up as a username, and that one
 * client is brought over. The two group paths need the fuse_ownerpro right; the single-user path
 * checks none. The static helpers below cast their object arguments and forward to the same calls
 * the execute method makes.
 */
namespace PINBMDAEINJNBBHMNBBHAJBNEJLOKJHBOFDG
{
    internal class ENJEDIPGMIPHDAEJEDMMBHIJJJOFFOCNEBDG : NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH.BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF()
        {
            return "command_summon";
        }

        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD()
        {
            return "%usuario%";
        }

        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID()
        {
            return "Trae un usuario a la sala";
        }

        /// <summary>
        /// parameters[0] is not read; index 1 holds the target word. Word matching is exact and
        /// case-sensitive, so "All" falls through to a username lookup. The reserved words are
        /// tested before any lookup, so a user literally named all or afk cannot be summoned by
        /// name.
        /// </summary>
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, string[] parameters)
        {
            // With only the command word present, the caller is asked to write a user and nothing
            // else runs.
            if (parameters.Length == 1)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Escribe el usuario.", 0);
                return;
            }

            if (parameters[1] == "all")
            {
                // Without the right, the branch returns silently: the caller gets no reply, and
                // the word never reaches the username lookup.
                if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("fuse_ownerpro"))
                {
                    // The single call takes the message and an empty second argument. The message
                    // carries the caller's BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA value, the same
                    // value GetCurrentRoomId reads.
                    HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA()), "");
                }
                return;
            }

            if (parameters[1] == "afk")
            {
                if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("fuse_ownerpro"))
                    return;

                foreach (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP activeRoom in HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH().BKKJEDCEHPKIKJPJGGDJIEDMLAFNDEILFEPM())
                {
                    foreach (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser in activeRoom.GetRoomUserManager().ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL())
                    {
                        // The non-short-circuit & evaluates both operands. A user is picked only
                        // when the counter is strictly above 500 and the flag is true: a counter
                        // of 501 with the flag set is messaged, while 500 is skipped.
                        if (!(roomUser.MNFKLPMFONINPFIMHEJPBOJHAKMNKNFPNFHP > 500 & roomUser.LAKOKPCKGBNAKNFNIILNPEPIIODPICOOAEHP))
                            continue;

                        KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN userClient = roomUser.GetClient();
                        // Room users without a client are skipped, so one missing connection does
                        // not stop the loop.
                        if (userClient != null)
                        {
                            userClient.SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA()));
                        }
                    }
                }

                return;
            }

            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN NOM = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(parameters[1]);
            // An unknown name and a client with no user object both end here with the same
            // not-found reply.
            if (NOM == null || NOM.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró a ese usuario", 0);
                return;
            }

            // Usernames are compared with string ==, so the test is ordinal and case-sensitive.
            // Naming yourself stops here with a reply.
            if (NOM.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() == session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL())
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Get a life.", 0);
                return;
            }

            // When this flag is true, the target gets MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD with
            // the caller's room id and an empty string (the argument PrepareRoom calls password),
            // and no message is sent. Otherwise the target receives the same message the afk path
            // sends.
            if (NOM.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                NOM.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), "");
                return;
            }

            NOM.SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA()));
        }

        /// <summary>
        /// Each helper from here on casts its object arguments to a concrete type and forwards one
        /// call. An argument of another type throws InvalidCastException rather than yielding null.
        /// </summary>
        internal static object GetHabbo(object client)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)client).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        internal static object GetPermissions(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK();
        }

        internal static bool HasRight(object permissions, object right)
        {
            return ((Quantum.HabboHotel.Users.Permissions.PermissionComponent)permissions).HasRight((string)right);
        }

        /// <summary>
        /// Both casts accept null, and string == compares contents, so two nulls are equal and null
        /// never equals any text.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static object GetGame()
        {
            return HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();
        }

        internal static object GetRoomUserManager(object room)
        {
            return ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)room).GetRoomUserManager();
        }

        /// <summary>
        /// The cast targets the non-generic IEnumerator, so generic enumerators, which implement
        /// it, work here too.
        /// </summary>
        internal static bool MoveNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static void Dispose(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// The username goes to the same lookup the execute method uses for the single-user path.
        /// </summary>
        internal static object GetClientByUsername(object clientManager, object username)
        {
            return ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO)clientManager).HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL((string)username);
        }

        internal static object GetUsername(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL();
        }

        internal static int GetCurrentRoomId(object habbo)
        {
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA();
        }

        /// <summary>
        /// roomId is forwarded unchanged; the password cast lets null through to the callee.
        /// </summary>
        internal static void PrepareRoom(object habbo, int roomId, object password)
        {
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).MNFHEHHJFFBGIHCKAKEGABHABPKHECDMAJJD(roomId, (string)password);
        }

        /// <summary>
        /// Returns a constant with no side effects, as does AlwaysFalse below.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }
    }
}
