/*
 * Handles a packet that carries a group id. It returns without a reply unless the session is
 * non-null, the group lookup succeeds, and the group's check on the sender's own id passes. It
 * then stores the group's id through SetFavouriteGroupId on the user's statistics and sends an
 * update keyed by the user's id. That update goes to the session alone when the user's room is
 * null, and to the whole room otherwise. The sender then receives a final message built from the
 * group.
 */
namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
    partial class CEKIAGDBLPLFMLGHDGJBNDGINHEKJMINIAFP : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
    {
        public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
        {
            if (session == null)
            {
                return;
            }

            // The group id is the only value read from the packet; an unknown id ends the handler
            // silently.
            int groupId = packet.PopInt();

            MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group;
            if (!HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(groupId, out group))
            {
                return;
            }

            // Because the check gets the sender's own id, a failed check returns before any
            // statistics change.
            if (!group.ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()))
            {
                return;
            }

            PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo = (PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI)(object)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
            ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics)(object)habbo.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA()).SetFavouriteGroupId(group.GetId());

            FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)(object)habbo.INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
            if (room == null)
            {
                session.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.DEBHHOCHJMIAMLNJOINFNJAILKNPLJCJPCBE(habbo.GetId()));
            }
            else
            {
                room.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.DEBHHOCHJMIAMLNJOINFNJAILKNPLJCJPCBE(habbo.GetId()), false);

                FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(habbo.GetId());
                // The second room message needs a value from the user's room entity, so it is
                // skipped when the user has no entity in that room.
                if (user != null)
                {
                    room.SendMessage(new HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO.GOAJCPEBJCOFOCIIDIMBBPMJNIOGPOIIJFNF(habbo.GetId(), group, user.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ), false);
                }
            }

            session.SendMessage(new JIOLMGOJGAPCGEFIKHBNGIDCAMBANNAGEPMP.PHOOBPNPIFBMDBNFIDPKFCBBDHJMACDMAIPJ(group));
        }
        public CEKIAGDBLPLFMLGHDGJBNDGINHEKJMINIAFP()
        {
            JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
            frc(this);
        }
    }
}
