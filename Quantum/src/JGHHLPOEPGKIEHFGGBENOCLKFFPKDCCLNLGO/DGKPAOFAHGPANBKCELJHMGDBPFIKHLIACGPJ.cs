using System.Runtime.CompilerServices;

namespace JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO
{
    /// <summary>
    /// The runtime guard that static constructors call before anything else; it plays the role of
    /// Quantum.Runtime.RuntimeGuard and hands the call on to it.
    /// </summary>
    internal static class DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
