/*
 * Reads a group id and a user id from the message and resolves the group. It lets the request
 * through only for a permitted sender, then updates that user's entry in the group. If the user is
 * online, it sends them messages, and it finishes with a reply to the sender.
 */
using HHNCDABIJELJEAGJMHFHOPBFCAGGBBJBFFHO;
using JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ;
using NBBIOEGENIEGOMGCOOFOHAFPOCHEPLNFKIHG;
using OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA;
using BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN;
using HFJEGLDJFBCDJCNKLNGALGGDAIBLKKLKCHED;
using MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE;
using NEAODECFOFHONEKABFAFPOELCAMIFBMJHGAP;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using JCALCIHPIDNCDHIDMHBCMEHCFNJDEMENHHPP;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;


namespace LOFDACGPIFKFNLMKBGGMPJHFFCHJDMMJLPBJ
{
	class MPONCOKLFIOCPAJIENEDLKDIOODHACGNGOFG : ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{

		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN e, BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM m)
		{
			// The group id must be popped before the user id, matching the order the two ints sit
			// in the message.
			int groupId = m.PopInt();
			int userId = m.PopInt();
			if (!ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(groupId, out HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group))
				return;

			// The sender passes if any one holds: their id equals the value the group returns, the
			// group's check accepts their id, or they hold the fuse_group_accept_any right.
			// Otherwise the request ends with no reply.
			if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() != group.HOECMCEMHNGPJDKPHAONCPAMOHKBDIJCNJFK() && !group.OACAHEJBFOFMIKPCKAKGAIGNKIPKMIPNKBJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()) && !e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("fuse_group_accept_any"))
				return;

			// A second group check, this time on the target user id; failing it also ends
			// silently.
			if (!group.NMBKPOKCJBGNMCKOMGMEBMDBLOPFJIJEPGOG(userId))
				return;

			DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI victim = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JMDBCDBCIFCLNGLJGGLEHHENDKAKPLNJCPHG(userId);
			// Of all the early exits, only this one sends the sender a notice.
			if (victim == null)
			{
				e.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("Ese usuario no existe.");
				return;
			}

			// The group is changed only after the user lookup succeeds, so an unknown id never
			// alters it.
			group.LMFDCEGMCDOKPNKCBDEEIBABGMDJGKFHBCAK(userId, true);

			// An offline user gets no messages, but the group change above still stands.
			if (victim.GetClient() != null)
			{
				if (group.HNEGLGBHEGAEIFIJPMJCEHDDMFBMOBGMPFPK())
				{
					group.NKFIFEIEOFFGFIAOBIHBBFIPMCBNHABKABJD.Add(victim.GetId());
					victim.GetClient().SendMessage(new GDPGNFAODDGHEAMHNEMGOCDIDEJLKNAPFIAE(group));
				}

				// Sent only when the group method returns 0 and the user's value equals the
				// group's room id.
				if (group.NFCFJCEMBBAJJHEGEBAEKBLJIPCDIMNDPGEM() == 0 && victim.BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA() == group.RoomId)
					victim.GetClient().SendMessage(new LKKHAOKAEAJGDOKFJFIDFJONBOJBKJDLMNHE(victim.GetClient(), group.RoomId, 3));
			}

			// Every path that gets this far replies with the group id, the user and the code 4.
			e.SendMessage(new BENGEAJAONHLOHIJFGEICJFAFFMDNKIAPNFO(groupId, victim, 4));
		}
	}
}
