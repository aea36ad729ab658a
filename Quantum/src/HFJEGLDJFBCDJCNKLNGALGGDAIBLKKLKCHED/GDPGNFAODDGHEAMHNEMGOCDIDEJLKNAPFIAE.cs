using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED
{
    /// <summary>
    /// A group's chat in the friend list (declared nowhere; written from its callers): given the
    /// group, it comes in as the friend list writes a group (its id negated, name, badge); given a
    /// number, that entry goes (the callers pass the negated id).
    /// </summary>
    public class GDPGNFAODDGHEAMHNEMGOCDIDEJLKNAPFIAE : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GDPGNFAODDGHEAMHNEMGOCDIDEJLKNAPFIAE(MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2327)
        {
            WriteInteger(group.GetId() * -1);
            WriteString(group.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH());
            WriteString(group.BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GDPGNFAODDGHEAMHNEMGOCDIDEJLKNAPFIAE(int id) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2327)
        {
            WriteInteger(id);
        }
    }
}
