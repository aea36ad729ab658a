using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;

namespace JIOLMGOJGAPCGEFIKHBNGIDCAMBANNAGEPMP
{
    /// <summary>
    /// Group badges and a group's details (declared nowhere, its namespace with it; written from its
    /// callers). INCHND…'s LIHCPH… hands over the favourite groups of a room's users as group id and
    /// badge: the count, then each id and badge. The favourite's handlers give it the group: its id,
    /// name, badge, owner's id and room's id.
    /// </summary>
    public partial class PHOOBPNPIFBMDBNFIDPKFCBBDHJMACDMAIPJ : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PHOOBPNPIFBMDBNFIDPKFCBBDHJMACDMAIPJ(Dictionary<int, string> badges) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2451)
        {
            WriteInteger(badges.Count);
            foreach (KeyValuePair<int, string> badge in badges)
            {
                WriteInteger(badge.Key);
                WriteString(badge.Value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PHOOBPNPIFBMDBNFIDPKFCBBDHJMACDMAIPJ(MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2328)
        {
            WriteInteger(group.GetId());
            WriteString(group.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH());
            WriteString(group.BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO());
            WriteInteger(group.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK());
            WriteInteger(group.RoomId);
        }
    }
}
