using System.Runtime.CompilerServices;

namespace Quantum.Communication.Packets.Incoming
{
    // The per-instance hook the constructor calls (declared nowhere): the handler holds no state
    // of its own, so it is empty.
    partial class UserInfoRequestEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(object instance)
        {
        }
    }
}
