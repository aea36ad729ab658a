using System.Runtime.CompilerServices;

namespace Plus.Networking.GameServer.Packets.Users
{
    internal partial class UnbanUserFromRoomEvent
    {
        /// <summary>
        /// The per-instance hook the constructor calls (declared nowhere); the handler holds no
        /// state, so it needs nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHandler(object instance)
        {
        }
    }
}
