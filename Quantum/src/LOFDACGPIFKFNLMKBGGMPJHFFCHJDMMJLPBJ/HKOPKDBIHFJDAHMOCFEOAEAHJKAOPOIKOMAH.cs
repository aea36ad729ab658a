/*
 * Two packet handlers that share the base type ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA and the same
 * EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO entry point, which takes a session and a packet. The first
 * resets the caller's favourite group id to 0 and announces the change. The second reads a group
 * id and then a user id, and checks the caller's rights. It clears the target's group-related
 * state if the target has a session, then removes the target from the group and answers the
 * caller. Both reach shared state only through the session and the object returned by
 * JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
    partial class HKOPKDBIHFJDAHMOCFEOAEAHJKAOPOIKOMAH : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = default;
            // The favourite is cleared before any check, so it stays cleared on both branches
            // below.
            session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().SetFavouriteGroupId(0);
            // If this check fails, only the caller's own session is told about the reset, and the
            // method stops there.
            if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                session.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.DEBHHOCHJMIAMLNJOINFNJAILKNPLJCJPCBE(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()));
                return;
            }
            else
            {
                // Looks up the caller's room user by id. The extra GOAJ message goes out only when
                // that lookup finds one, and it carries the room user's
                // MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ value.
                if ((roomUser = ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())))) != null)
                {
                    session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.GOAJCPEBJCOFOCIIDIMBBPMJNIOGPOIIJFNF(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), null, roomUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ), false);
                }
                // The favourite update reaches everyone through the object from
                // INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC, not only the caller.
                session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC().SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.DEBHHOCHJMIAMLNJOINFNJAILKNPLJCJPCBE(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()), false);
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
public HKOPKDBIHFJDAHMOCFEOAEAHJKAOPOIKOMAH()
{
// The constructor makes the same static call as the other handler, then passes the new instance to
// fqj.
JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
fqj(this);
}
    }

    class FFBBBAHIGEHPOBGLMLAPKOLLJMHPHPHLLFOJ : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            // The packet must hold the group id first and then the user id, because they are read
            // in that order.
            int groupId = packet.PopInt();
            int userId = packet.PopInt();

            bool isSelf = userId == session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
            MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group;
            // An unknown group id ends the handler silently, with no reply.
            if (!((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()).CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(groupId, out group))
            {
                return;
            }

            // The caller must pass the group's OACAH check on their own id, unless they are
            // removing themselves.
            if (!(group.OACAHEJBFOFMIKPCKAKGAIGNKIPKMIPNKBJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()) || isSelf))
            {
                return;
            }

            // Nobody else may remove the creator, and only the creator may remove an admin.
            if (!isSelf && (userId == group.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK()
                || (group.OACAHEJBFOFMIKPCKAKGAIGNKIPKMIPNKBJP(userId) && group.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK() != session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())))
            {
                return;
            }

            // A user without a session resolves to null here. Notifications and room cleanup are
            // then skipped, but the removal at the end still happens.
            KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN target = ((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO)((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()).OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE()).EEMHHEPCIECJEFJEFICENNFAEGOKDELGNPLC(userId);
            if (target != null && target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() != null)
            {
                // When the group's HNEG flag is set, the target gets a message with the negated
                // group id, so group 12 is sent as -12. The target's id is also dropped from
                // NKFIFEIEOFFGFIAOBIHBBFIPMCBNHABKABJD.
                if (group.HNEGLGBHEGAEIFIJPMJCEHDDMFBMOBGMPFPK())
                {
                    target.SendMessage(new HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED.GDPGNFAODDGHEAMHNEMGOCDIDEJLKNAPFIAE(-group.GetId()));
                    group.NKFIFEIEOFFGFIAOBIHBBFIPMCBNHABKABJD.Remove(userId);
                }

                // The favourite is reset only if it points at this group, and the target is told
                // about it.
                if (target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetFavouriteGroupId() == groupId)
                {
                    target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().SetFavouriteGroupId(0);
                    target.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.DEBHHOCHJMIAMLNJOINFNJAILKNPLJCJPCBE(target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()));
                }

                FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room;
                // This runs before the removal below, so OACAH still sees the target's current
                // status in the group. The room cleanup happens when NFCF is 0 or the target
                // passes that check, and only if the group's room can be found.
                if ((group.NFCFJCEMBBAJJHEGEBAEKBLJIPCDIMNDPGEM() == 0 || group.OACAHEJBFOFMIKPCKAKGAIGNKIPKMIPNKBJP(userId))
                    && ((FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM)((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()).DMEFFKGBAPLNAPMKGMDLDNENEGGGDENGBONH()).FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(group.RoomId, out room))
                {
                    FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI roomUser = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI)room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
                    if (roomUser != null)
                    {
                        // Acts on the target's room user with the "flatctrl" key and sets its
                        // flag. The target is then sent an update for the room id with 0.
                        roomUser.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("flatctrl");
                        roomUser.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
                        target.SendMessage(new NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP.LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE(target, room.RoomId, 0));
                    }
                }
            }

            // Removes the user from the group whether or not the target was online.
            group.FMIGKJICFHLPBAILILKMGHJPGGENIGBNLLMF(userId);

            // A self-removal is answered with JBLD, passing false, and gets no member list.
            if (isSelf)
            {
                session.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.JBLDPIOIPFNOKAPPOMCKADPCEPALJMKCAJMM(group, session, false));
                return;
            }

				// Member ids that do not resolve to a user are skipped, so the total can be lower
				// than the group's id count.
				List<AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP> members = new List<AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP>();
            AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.IMKNNABIDCEEJIKOAIHFFPAOBNFJCEEOEAEP member;
            foreach (int memberId in group.GALLBOINPGFBOOAKKOIHCNHOLCMPMBLNFEPI())
            {
                if ((member = ((AJPGGENJEACAPLGAIGLKLLDAGMEAKCHJOGKB.EFHMFBEKDDAPKEODOBJLEENJELCELANHMOAP)((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()).GFPIKKCFJAIMBOGIGIDKHEEOPLBDJFCIFGPH()).PKOOECCIOIMDGLJBAGHGCELIFHJONOOHMJIM(memberId)) != null)
                {
                    members.Add(member);
                }
            }
            // Caps the page at 14. For example, 20 resolved members send 14 entries, while the
            // total of 20 is still passed along.
            int count = 14 < members.Count ? 14 : members.Count;
            // The boolean is true when the caller is the creator or passes the OACAH check. Paging
            // values are fixed at 0, and the final string is empty.
            session.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.HMPPCGCLEJJEDDJNGNAHJCHHLLAOMOHKDJED(group, members.Take(count).ToList(), members.Count, 0, group.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK() == session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() || group.OACAHEJBFOFMIKPCKAKGAIGNKIPKMIPNKBJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()), 0, ""));
        }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
public FFBBBAHIGEHPOBGLMLAPKOLLJMHPHPHLLFOJ()
{
// The constructor only makes the static call. Unlike the partial class, it does not call fqj.
JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
}
    }
}
