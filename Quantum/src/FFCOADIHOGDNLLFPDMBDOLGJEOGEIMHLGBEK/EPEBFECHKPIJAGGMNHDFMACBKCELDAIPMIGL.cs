using System.Runtime.CompilerServices;

namespace FFCOADIHOGDNLLFPDMBDOLGJEOGEIMHLGBEK
{
    /// <summary>
    /// One change to a user's balance of a reward type, waiting to be written to user_movements.
    /// </summary>
    public sealed class EPEBFECHKPIJAGGMNHDFMACBKCELDAIPMIGL
    {
        public readonly int CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP;
        public readonly int HKKCJECNONNNFJFKLJKKADFNAAIJFOEKCLBC;
        public readonly int MDNBCBKJEAKBJPICAPJEPJFECBCOMGECKENL;
        public readonly int LIGIEGFGDNGBMFEMPPLKMEDJPNFHADFEIKLE;
        public readonly string EHCMPJHOJAJALDEDHAJLPMHEFHCOBMECJIEC;
        public readonly int ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EPEBFECHKPIJAGGMNHDFMACBKCELDAIPMIGL(int userId, int rewardType, int amountBefore, int change, string eventName, int timestamp)
        {
            CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP = userId;
            HKKCJECNONNNFJFKLJKKADFNAAIJFOEKCLBC = rewardType;
            MDNBCBKJEAKBJPICAPJEPJFECBCOMGECKENL = amountBefore;
            LIGIEGFGDNGBMFEMPPLKMEDJPNFHADFEIKLE = change;
            EHCMPJHOJAJALDEDHAJLPMHEFHCOBMECJIEC = eventName;
            ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK = timestamp;
        }
    }
}
