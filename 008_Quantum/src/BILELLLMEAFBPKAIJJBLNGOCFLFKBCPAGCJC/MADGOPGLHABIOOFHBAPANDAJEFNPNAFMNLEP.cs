using System;
using System.Runtime.CompilerServices;

namespace BILELLLMEAFBPKAIJJBLNGOCFLFKBCPAGCJC
{
    /// <summary>
    /// Looks up the types of this assembly by metadata token.
    /// </summary>
    internal static class MADGOPGLHABIOOFHBAPANDAJEFNPNAFMNLEP
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle KJONCODAKCLJOGHJGLGFCEKBPNNEDKEOFMJN(int token)
        {
            return typeof(MADGOPGLHABIOOFHBAPANDAJEFNPNAFMNLEP).Module.ResolveType(token).TypeHandle;
        }
    }
}
