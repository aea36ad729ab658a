/*
 * Moves a room user one tile in a direction sent over a websocket. The guards run in order: the
 * socket check, a logged-in Habbo, an integer direction, the activity state when movement is not
 * free, a room, a room user, and two user flags. The handler returns silently at the first
 * failure, so nothing is sent back. It then turns a start coordinate pair and the direction into a
 * neighbouring tile through GetAdjacentPoint, hands that point to the user and sets a user flag to
 * true. The other static helpers cast their object arguments and forward one call each.
 */
namespace Quantum.Communication.WebSockets.Events
{
    internal partial class KeyboardWalkEvent : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(GameClient session, string data, Fleck.IWebSocketConnection socket)
        {
            int direction;
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user;
            FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA activity;

            if (!IsValidConnection(GetWebSocketManager(Quantum.QuantumEnvironment.GetGame()), socket))
            {
                return;
            }

            if (session.GetHabbo() == null)
            {
                return;
            }

            // The whole data string must parse as an int. "3" gives 3, while "", "abc" or null
            // fail and end the handler. Parsed values outside 0 to 7 are not rejected here.
            if (!int.TryParse(data, out direction))
            {
                return;
            }

            // The activity lookup runs only when the client lacks free movement and the Habbo's
            // activity id is above zero. If the lookup returns false the walk goes ahead. Only an
            // activity that is found and whose state is not Running blocks it.
            if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().HasFreeMovement() && GetActivityId(session.GetHabbo()) > 0)
            {
                if (((FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.PKAEFNHCFFNGABJBJFHJDFAFIMMIPDAHMBLD)GetActivityManager(GetGame())).OKJPKHNLBCBEIOAKHILMOOPJKAFCDKOHEOPH(GetActivityId(GetHabbo(session)), out activity))
                {
                    if (activity.State != FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.OOCHMCIIHBCMIADLBFCAOPCHIPOOFOEKAHBK.Running)
                    {
                        return;
                    }
                }
            }

            if (((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC() == null)
            {
                return;
            }

            user = null;

            // The room user is looked up by the Habbo's id in that room's user manager; a null
            // result ends the handler.
            user = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)GetHabbo(session)).GetId());

            if (user == null)
            {
                return;
            }

            // Movement needs this flag to be true and the next one to be false.
            if (!user.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK)
            {
                return;
            }

            if (user.OOEAFFOEKJLLCLCMNKLHPJONFIMDDGPIGOKG)
            {
                return;
            }

            // This flag only chooses which coordinate pair is the start. Both branches apply the
            // same direction mapping, since CalculateAdjacentPoint forwards to GetAdjacentPoint.
            // For example, a start of (5, 5) with direction 1 gives (6, 4).
            if (!user.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL)
            {
                user.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(GetAdjacentPoint(user.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, user.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, direction));
            }
            else
            {
                user.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(CalculateAdjacentPoint(user.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB, user.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC, direction));
            }

            // This flag is set after the target point has been passed to the user, on either
            // branch.
            user.IOLPIFHFIOMGNKBDAOJGAHIHGCMIDLOHABIL = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Drawing.Point GetAdjacentPoint(int x, int y, int direction)
        {
            // The eight directions go round the neighbours in order: 0 lowers y, 2 raises x, 4
            // raises y and 6 lowers x. Each odd value is the diagonal between its two even
            // neighbours, so 3 gives (x + 1, y + 1) and 7 gives (x - 1, y - 1).
            switch (direction)
            {

                case 4:
                    return new System.Drawing.Point(x, y + 1);

                    case 0:
                        return new System.Drawing.Point(x, y - 1);

                        case 2:
                            return new System.Drawing.Point(x + 1, y);

                            case 7:
                                return new System.Drawing.Point(x - 1, y - 1);

                                case 1:
                                    return new System.Drawing.Point(x + 1, y - 1);

                                    case 5:
                                        return new System.Drawing.Point(x - 1, y + 1);

                                        case 3:
                                            return new System.Drawing.Point(x + 1, y + 1);

                                            case 6:
                                                return new System.Drawing.Point(x - 1, y);

                                                // Any other value, such as 8 or -1, returns (x, y)
                                                // unchanged instead of throwing.
                                                default:
                                                        return new System.Drawing.Point(x, y);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeyboardWalkEvent()
        {
            // Construction calls RunStartup first and then tn, whose body is empty, so an instance
            // carries no state of its own.
            RunStartup();
            tn(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWebSocketManager(object game)
        {
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).IFHHBGBPFDBCHOKCLNNFFENFAFKFHOGBIFEI();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsValidConnection(object manager, object socket)
        {
            return ((HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.KDDOOJOFJEOKCBMGELKOGKMIDIDPGDEDNMPA)manager).EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN((Fleck.IWebSocketConnection)socket);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetActivityId(object habbo)
        {
                // Called with the session's Habbo, which must be of the cast type. A result of 0
                // or below skips the activity check in the handler.
                return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)habbo).FPJCOOOKOBNMLFIBEJEJPFADDKOOHNAOPBMC();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return Quantum.QuantumEnvironment.GetGame();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActivityManager(object game)
        {
            // Supplies the object whose lookup provides the activity that the handler compares
            // against Running.
            return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)game).KNLCOANJFPMJEJKDEOMJHGFPADIELCLOBEEB();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((GameClient)session).GetHabbo();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Point CalculateAdjacentPoint(int x, int y, int direction)
        {
                return GetAdjacentPoint(x, y, direction);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunStartup()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void tn(object instance)
        {
        }
    }
}
