using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace BELNJHICDOMNCGOKBFHCGBFCMEMOPMFIPALF
{
    /// <summary>
    /// A link for the client to follow (declared nowhere; written from its callers): the one
    /// text, such as "helpBubble/add/BOTTOM_BAR_MEMENU/…" for the first-visit help bubbles.
    /// </summary>
    internal class EHLGJMJBJCHBGLEJCKOHIPGDNKCOIJGDNAHL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EHLGJMJBJCHBGLEJCKOHIPGDNKCOIJGDNAHL(string link) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.EHLGJMJBJCHBGLEJCKOHIPGDNKCOIJGDNAHL)
        {
            WriteString(link);
        }
    }
}
