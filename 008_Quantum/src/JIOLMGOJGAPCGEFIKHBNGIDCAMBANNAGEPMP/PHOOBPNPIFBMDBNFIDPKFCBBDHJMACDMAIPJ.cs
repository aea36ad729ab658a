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
            EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(badges.Count);
            foreach (KeyValuePair<int, string> badge in badges)
            {
                EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(badge.Key);
                GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(badge.Value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PHOOBPNPIFBMDBNFIDPKFCBBDHJMACDMAIPJ(MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group) : base((DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN)2328)
        {
            EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(group.GetId());
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(group.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH());
            GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(group.BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO());
            EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(group.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK());
            EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(group.RoomId);
        }
    }
}
