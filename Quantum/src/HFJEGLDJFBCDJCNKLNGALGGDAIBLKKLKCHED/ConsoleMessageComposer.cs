using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;

namespace HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED
{
    /// <summary>
    /// Outgoing private message of the messenger: the chat it belongs to (a friend's id, or a
    /// group's id negated), the text, the seconds since it was sent (0 unless it waited offline),
    /// and for a group chat the member who wrote it.
    /// </summary>
    public class ConsoleMessageComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConsoleMessageComposer(int chatId, string message, int secondsAgo, int senderId = 0)
            : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ConsoleMessageComposer)
        {
            JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteInteger(chatId);
            WriteString(message);
            WriteInteger(secondsAgo);
            WriteInteger(senderId);
        }
    }
}
