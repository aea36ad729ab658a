using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;

namespace HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED
{
    /// <summary>
    /// Outgoing friend list update (MessengerUpdate): the given friends, then the user's groups as
    /// entries of their own under their negated ids, in the layout of the plain MessengerUpdate.
    /// </summary>
    public class PKJFKONPHDHLAFDDCFNKDIAPMGAPGPOCGCGO : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PKJFKONPHDHLAFDDCFNKDIAPMGAPGPOCGCGO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session,
            ICollection<CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD> friends,
            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user,
            ICollection<MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM> groups)
            : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.MessengerUpdate)
        {
            JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            WriteInteger(1);
            WriteInteger(0);
            WriteInteger(friends.Count + groups.Count);
            foreach (CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID.GAJGGLANJIFIHOIPDOBJMALHNCCANLMPKGJD friend in friends)
            {
                WriteInteger(friend.Id);
                WriteString(friend.Name);
                WriteInteger(0);
                WriteBoolean(friend.Online);
                WriteBoolean(friend.InRoom);
                WriteString(friend.Look);
                WriteInteger(0);
                WriteString(friend.Motto);
                WriteString("");
                WriteString("");
                WriteBoolean(true);
                WriteBoolean(false);
                WriteBoolean(false);
                WriteShort(0);
            }
            foreach (MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group in groups)
            {
                WriteInteger(group.GetId() * -1);
                WriteString(group.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH());
                WriteInteger(0);
                WriteBoolean(true);
                WriteBoolean(true);
                WriteString(group.BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO());
                WriteInteger(1);
                WriteString(group.LMIIKKOANLFPBBDIPOLOKNLNBJNFAHHMLGCH());
                WriteString("");
                WriteString("");
                WriteBoolean(true);
                WriteBoolean(false);
                WriteBoolean(false);
                WriteShort(0);
            }
        }
    }
}
