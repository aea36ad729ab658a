using System.Runtime.CompilerServices;

namespace Server.Communication.Packets.Incoming
{
    internal partial class PlayerActionEvent
    {
        /// <summary>
        /// The per-instance hook the constructor calls (declared nowhere); the event holds no
        /// state, so it needs nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }
    }
}
