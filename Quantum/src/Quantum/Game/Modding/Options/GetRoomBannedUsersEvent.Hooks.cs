using System.Runtime.CompilerServices;

namespace Quantum.Game.Modding.Options
{
    internal partial class GetRoomBannedUsersEvent
    {
        /// <summary>
        /// The per-instance hook the constructor calls (declared nowhere); the handler holds no
        /// state, so it needs nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachHandler(object instance)
        {
        }
    }
}
