using System;
using System.Runtime.CompilerServices;

namespace BILELLLMEAFBPKAIJJBLNGOCFLFKBCPAGCJC
{
    /// <summary>
    /// Looks up the types of this assembly by metadata token, through MetadataResolver.
    /// </summary>
    internal static class MADGOPGLHABIOOFHBAPANDAJEFNPNAFMNLEP
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle KJONCODAKCLJOGHJGLGFCEKBPNNEDKEOFMJN(int token)
        {
            return Quantum.Runtime.Metadata.MetadataResolver.ResolveTypeHandle(token);
        }
    }
}
