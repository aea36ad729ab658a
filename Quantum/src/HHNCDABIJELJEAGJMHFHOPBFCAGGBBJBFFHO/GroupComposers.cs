using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;

namespace HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO
{
    /// <summary>
    /// A join request declined (declared nowhere; written from its caller, which gives it the group's
    /// and the user's ids): the two ids in that order.
    /// </summary>
    internal class OIHNMEONDDDEMENLGLKJDPOACKFNFAJGFANB : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OIHNMEONDDDEMENLGLKJDPOACKFNFAJGFANB(int groupId, int userId) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2325)
        {
            WriteInteger(groupId);
            WriteInteger(userId);
        }
    }

    /// <summary>
    /// A group member's place changed (declared nowhere; written from its callers, which give it the
    /// group's id, the user and the new place: 1 made an admin, 2 an admin no more, 4 accepted): the
    /// group's id, the user's id, name and look, then the place.
    /// </summary>
    internal class BENGEAJAONHLOHIJFGEICJFAFFMDNKIAPNFO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BENGEAJAONHLOHIJFGEICJFAFFMDNKIAPNFO(int groupId, DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user, int type) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2326)
        {
            WriteInteger(groupId);
            WriteInteger(user.GetId());
            WriteString(user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            WriteString(user.Look);
            WriteInteger(type);
        }
    }

    /// <summary>
    /// A group item's group (declared nowhere; written from its caller, which gives it the item's
    /// group, the item's id and the asking user's id): the group's id and name, the item's id, the
    /// user's id.
    /// </summary>
    internal class NMKCJDJKCKHFKHPLANODAEIHOKEANMJBBKFL : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NMKCJDJKCKHFKHPLANODAEIHOKEANMJBBKFL(HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group, int itemId, int userId) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2329)
        {
            WriteInteger(group.GetId());
            WriteString(group.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH());
            WriteInteger(itemId);
            WriteInteger(userId);
        }
    }
}
