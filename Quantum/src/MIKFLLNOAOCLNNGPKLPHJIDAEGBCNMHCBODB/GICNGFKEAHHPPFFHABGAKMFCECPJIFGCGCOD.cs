using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace MIKFLLNOAOCLNNGPKLPHJIDAEGBCNMHCBODB
{
    /// <summary>
    /// A rentable space's state (declared nowhere; written from its callers, the status and end
    /// handlers NJMADB….AMNBHP…/APIMJB… and the rent, GHOFCO….KJCAPH…): whether it is rented, the
    /// renter's name and id, the seconds left, the price in credits, in the order they pass them.
    /// </summary>
    internal class GICNGFKEAHHPPFFHABGAKMFCECPJIFGCGCOD : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GICNGFKEAHHPPFFHABGAKMFCECPJIFGCGCOD(bool rented, string ownerName, int ownerId, int secondsLeft, int cost) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2370)
        {
            WriteBoolean(rented);
            WriteString(ownerName);
            WriteInteger(ownerId);
            WriteInteger(secondsLeft);
            WriteInteger(cost);
        }
    }
}
