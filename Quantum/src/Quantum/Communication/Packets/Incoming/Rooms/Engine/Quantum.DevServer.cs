/*
 * Handles an incoming move request: it reads x and y from the packet and moves either the sender's
 * own room user or, when the sender's Habbo reports a controlled bot id of zero or more, that bot.
 * Each step resolves the next object from the previous one (session, Habbo, current room, user
 * manager, room user) and returns silently if any is null. The static helpers each cast an object
 * argument to its concrete type and forward one call.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using RoomUserManager = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN;

[assembly: AssemblyVersion("4.7.2.0")]
namespace Quantum.Communication.Packets.Incoming.Rooms.Engine
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    internal class MoveAvatarEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            if (session.GetHabbo() == null)
            {
                return;
            }

            Room room = (Room)GetCurrentRoom(GetHabbo(session));
            if (room == null)
            {
                return;
            }

            if (GetRoomUserManager(room) == null)
            {
                return;
            }

            RoomUser user = (RoomUser)GetRoomUserByHabbo(GetRoomUserManager(room), GetHabboId(session.GetHabbo()));
            // Nothing moves unless the user exists and its BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK
            // flag is true.
            if (user == null || !user.BMGPJIAGCOFFPANPFGBCJMPKHKJLHFHNPEBK)
            {
                return;
            }

            // The first integer read is taken as x and the second as y, so swapping these two
            // lines would swap the coordinates.
            int x = PopInt(packet);
            int y = packet.PopInt();

            // A controlled bot id of -1 or lower sends the sender's own avatar to the tile; for
            // example, -1 moves the avatar, while 0 looks up the bot with id 0.
            if (GetControlledBotId(GetHabbo(session)) <= -1)
            {
                MoveTo(user, x, y);
                return;
            }

            // The bot is found by that id through the manager's
            // AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH method; a null result ends the request without
            // moving anything.
            RoomUser bot = ((RoomUserManager)GetRoomUserManager(room)).AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(GetControlledBotId(GetHabbo(session)));
            if (bot == null)
            {
                return;
            }

            MoveTo(bot, x, y);
            // Only after the move, and only when FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK returns
            // true, the bot's NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF member receives "SET_NOT_MOVE"
            // with a null first argument.
            if (bot.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
            {
                bot.NGNDODPHMPNAJFIEOBKBENAADLGCCMBKJCPF.AJHFPIGFGIECOAAOBLGPLILMNNBOGJPCDBNL(null, "SET_NOT_MOVE");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MoveAvatarEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }

        /// <summary>
        /// These helpers take object parameters and cast them, so passing the wrong type throws
        /// InvalidCastException at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((GameClient)session).GetHabbo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object habbo)
        {
            return ((Habbo)habbo).INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUserManager(object room)
        {
            return ((Room)room).GetRoomUserManager();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHabboId(object habbo)
        {
            return ((Habbo)habbo).GetId();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoomUserByHabbo(object manager, int habboId)
        {
            return ((RoomUserManager)manager).LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habboId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int PopInt(object packet)
        {
            return ((ClientPacket)packet).PopInt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlledBotId(object habbo)
        {
            return ((Habbo)habbo).NBCOMMBPPMPOOAMNHCHBJBDBDBMIOAOFIDBH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveTo(object user, int x, int y)
        {
            ((RoomUser)user).FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(x, y);
        }
    }
}
