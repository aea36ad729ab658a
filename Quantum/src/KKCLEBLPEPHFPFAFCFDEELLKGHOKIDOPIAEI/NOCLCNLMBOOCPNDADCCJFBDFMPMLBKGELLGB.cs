using System.Runtime.CompilerServices;

namespace KKCLEBLPEPHFPFAFCFDEELLKGHOKIDOPIAEI
{
    /// <summary>
    /// A user's component (DEGLBF…'s _component12), let go through the user's Run. No file creates
    /// one or gives it state, so letting it go has nothing to release.
    /// </summary>
    public class NOCLCNLMBOOCPNDADCCJFBDFMPMLBKGELLGB
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GOGCKGIFMIPFGBJDMMMILKDOPCDNFGDFGCLN()
        {
        }
    }
}
