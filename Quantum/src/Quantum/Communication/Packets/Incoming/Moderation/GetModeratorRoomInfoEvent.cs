/*
 * Answers a staff request for details about one room. Parse requires "mod_tool" on the permission
 * component, reached through GetHabbo and then GetPermissions. It reads a room id and asks the
 * room manager for that room's RoomData, stopping silently if none comes back. It then looks the
 * id up again as a Room and sends a ModeratorRoomInfoComposer with the data and a flag. The flag
 * is true only when a Room was returned and its user manager finds a user by the string taken from
 * the data.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Moderation;
using Quantum.Core;
using Quantum.HabboHotel.Users.Permissions;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomData = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI;
using RoomManager = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using RoomUserManager = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN;

namespace Quantum.Communication.Packets.Incoming.Moderation
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
    internal partial class GetModeratorRoomInfoEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            int roomId;
            RoomData data;
            if (!HasRight(GetPermissions(GetHabbo(session)), "mod_tool"))
            {
                return;
            }
            roomId = packet.PopInt();
            // A null RoomData means the handler sends nothing at all.
            data = GenerateRoomData(GetRoomManager(QuantumEnvironment.GetGame()), roomId);
            if (data == null)
            {
                return;
            }
            Room room;
            // The lookup's bool result is ignored. The next line relies only on whether room came
            // back null.
            GetRoomManager(QuantumEnvironment.GetGame()).FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(roomId, out room);
            // The && stops when room is null, so GetRoomUserManager is never called on null. For
            // example, a room with no Room instance gives false, and a Room whose user manager
            // returns a RoomUser for that string gives true.
            session.SendPacket(new ModeratorRoomInfoComposer(data, room != null && GetRoomUserByHabbo(room.GetRoomUserManager(), data.KIJLFFMOCJGBJMNIFHNGEMINOKJHGOMKODDC) != null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GetModeratorRoomInfoEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            // Initialize runs before InitializeHandler, on every construction.
            InitializeHandler(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state, so it needs
        /// nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHandler(object instance)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Habbo GetHabbo(GameClient session)
        {
            return session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PermissionComponent GetPermissions(Habbo habbo)
        {
            return habbo.PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasRight(PermissionComponent permissions, string right)
        {
            return permissions.HasRight(right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RoomManager GetRoomManager(EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game game)
        {
            return game.GetRoomManager();
        }

        /// <summary>
        /// Returns the room manager's result for roomId unchanged. Parse treats a null result as
        /// meaning there is no room to report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RoomData GenerateRoomData(RoomManager manager, int roomId)
        {
            return manager.JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(roomId);
        }

        /// <summary>
        /// Looks a user up by a string that the caller passes as username, and returns whatever the
        /// user manager returns. Parse tests only whether that result is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RoomUser GetRoomUserByHabbo(RoomUserManager manager, string username)
        {
            return manager.LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(username);
        }
    }
}
