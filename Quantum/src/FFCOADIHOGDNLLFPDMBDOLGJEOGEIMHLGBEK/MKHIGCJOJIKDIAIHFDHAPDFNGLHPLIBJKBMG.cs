using System.Runtime.CompilerServices;

namespace FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK
{
    /// <summary>
    /// One change a user made to an item, waiting to be written to items_changes.
    /// </summary>
    public sealed class MKHIGCJOJIKDIAIHFDHAPDFNGLHPLIBJKBMG
    {
        public readonly int CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP;
        public readonly int MCPPJKJDKBKGOFOFHEAKJJJBBELBNDEMLKKE;
        public readonly string LIGIEGFGDNGBMFEMPPLKMEDJPNFHADFEIKLE;
        public readonly string DDBGMEGOOJGOPJFPIIHBKFLOBEOGBALPKEGC;
        public readonly int ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MKHIGCJOJIKDIAIHFDHAPDFNGLHPLIBJKBMG(int userId, int objectId, string change, string data, int timestamp)
        {
            CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP = userId;
            MCPPJKJDKBKGOFOFHEAKJJJBBELBNDEMLKKE = objectId;
            LIGIEGFGDNGBMFEMPPLKMEDJPNFHADFEIKLE = change;
            DDBGMEGOOJGOPJFPIIHBKFLOBEOGBALPKEGC = data;
            ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK = timestamp;
        }
    }
}
