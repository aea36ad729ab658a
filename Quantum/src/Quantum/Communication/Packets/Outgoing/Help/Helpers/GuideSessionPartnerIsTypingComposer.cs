using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace Quantum.Communication.Packets.Outgoing.Help.Helpers
{
    /// <summary>
    /// Whether the help ticket's other party is typing (declared nowhere; written from its caller,
    /// the guide session's typing event, which sends it to the partner): the flag. No header
    /// number ships for it: 2550.
    /// </summary>
    internal class GuideSessionPartnerIsTypingComposer : ServerPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GuideSessionPartnerIsTypingComposer(bool isTyping) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2550)
        {
            WriteBoolean(isTyping);
        }
    }
}
