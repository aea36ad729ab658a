using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace Quantum.Communication.Packets.Outgoing.Help.Helpers
{
    /// <summary>
    /// A chat line of a help ticket (declared nowhere; written from its caller, the guide
    /// session's message event, which sends it to both parties): the sender's id and the text.
    /// No header number ships for it: 2551.
    /// </summary>
    internal class GuideSessionMessageComposer : ServerPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GuideSessionMessageComposer(int userId, string message) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2551)
        {
            WriteInteger(userId);
            WriteString(message);
        }
    }
}
