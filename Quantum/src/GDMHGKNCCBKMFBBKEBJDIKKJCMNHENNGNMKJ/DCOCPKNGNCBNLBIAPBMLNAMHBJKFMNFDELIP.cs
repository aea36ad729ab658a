/*
 * Handles one incoming packet for a session by reading a single integer id and, when it passes the
 * checks, replying with a message built from a looked-up value. A negative id is looked up by its
 * absolute value through an out-parameter lookup, and a positive id is resolved to another
 * session. Any failed check returns without sending anything. The constructor only calls one
 * static method and keeps no state.
 */
using System;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;
using FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM;
using MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE;
using CNAAEDJEHNFMOCEIFBBCEIMAJIBHENFEKGID;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;

namespace GDMHGKNCCBKMFBBKEBJDIKKJCMNHENNGNMKJ
{
    class DCOCPKNGNCBNLBIAPBMLNAMHBJKFMNFDELIP : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The session, its FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO object and that object's
            // GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK value must all be non-null, because later steps
            // call into them without checking again.
            if (session == null || session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return;
            }
            if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK() == null)
            {
                return;
            }

            int friendId = packet.PopInt();
            // Zero and the session's own id are ignored with no reply.
            if (friendId == 0 || friendId == session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())
            {
                return;
            }

            // A negative id takes a separate lookup. For example, -15 is looked up as 15, and if
            // it is found the reply carries target.RoomId.
            if (friendId < 0)
            {
                HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM target = null;
                if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(Math.Abs(friendId), out target))
                {
                    return;
                }
                session.SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(target.RoomId));
                return;
            }

            // A positive id resolves to another session, and a missing session or one without its
            // object ends handling silently.
            JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN friend = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(friendId);
            if (friend == null || friend.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
            {
                return;
            }

            // If the other session's check fails, the reply is built with the value 2. The own
            // object's GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK value is then called with the other
            // id, the other session and true, in place of the normal reply.
            if (!friend.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                session.SendMessage(new PEIIIMPNKNEEPPJGJHKBHBMCPPFHNALHANDM(2));
                session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK().PCGLFADHMJOJGJLPKEBNIHCJMFKGJAIAJHGO(friend.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), friend, true);
                return;
            }

            // On the normal path, the reply carries the value returned by the other session
            // object's BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA.
            session.SendMessage(new FFCMECMIDFHEHBDPLLPDAPABDNBLKBCCAOPM.HFGKKOKIAFBPMLNMANLJINFELLHIGEKCOGJG(friend.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA()));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DCOCPKNGNCBNLBIAPBMLNAMHBJKFMNFDELIP()
        {
            DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
        }
    }

}
