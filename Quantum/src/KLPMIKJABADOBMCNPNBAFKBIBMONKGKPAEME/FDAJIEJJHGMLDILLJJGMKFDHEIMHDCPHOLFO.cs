using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME
{
    /// <summary>
    /// A bubble alert (declared nowhere; written from its callers): an image key, the message, the
    /// display kind ("BUBBLE") and two more texts (a link's title and target, empty where unused),
    /// written in the order the callers give them.
    /// </summary>
    internal class FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO(string image, string message, string kind, string linkTitle, string link) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO)
        {
            WriteString(image);
            WriteString(message);
            WriteString(kind);
            WriteString(linkTitle);
            WriteString(link);
        }
    }
}
