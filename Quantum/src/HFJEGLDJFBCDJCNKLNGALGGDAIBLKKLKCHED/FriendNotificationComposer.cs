using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;

namespace HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED
{
    /// <summary>
    /// Outgoing notice to a friend about a user's activity: the user's id, the kind of activity
    /// and its text.
    /// </summary>
    public class FriendNotificationComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FriendNotificationComposer(int userId, int kind, string text)
            : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.FriendNotificationComposer)
        {
            JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteInteger(userId);
            WriteInteger(kind);
            WriteString(text);
        }
    }
}
