/*
 * Handles an incoming chat packet. It reads a target id and then a message, cleaned, from the
 * packet, and drops the packet when the id is zero or the sender's own id or when the message is
 * blank. It then checks the message against a word filter, which can end in an alert, a counter
 * increment or an automatic ban. A negative id routes the message to the group with the matching
 * positive id, and any other id goes to a single target.
 */
using System;

namespace GDMHGKNCCBKMFBBKEBJDIKKJCMNHENNGNMKJ
{
	internal class LOCBDNHPLKMMIPCIHAAGBKJBNOLKFHPPJFFH : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
			// The rest of the method uses the session's user and its nested object, so both nulls
			// end the method silently.
			if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
			{
				return;
			}

			if (session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK() == null)
			{
				return;
			}

			// The packet carries an int and then a string, so the id must be popped before the
			// message.
			int targetId = packet.PopInt();
			if (targetId == 0)
			{
				return;
			}

			if (targetId == session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId())
			{
				return;
			}

			string message = Quantum.Core.Util.StringCleaner.CleanParameter(packet.PopString(), false);
			if (string.IsNullOrWhiteSpace(message))
			{
				return;
			}

			EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO game = HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC();

			// For senders without this right, a record is built with the target id negated, so 7
			// becomes -7 and a group id -5 becomes 5.
			if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().HasRight("fuse_privacy_console"))
			{
				game.BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().CPPKFJOKCNIMNHPELEIJONNHPAAJMLIJKPBF().PCDGJGLCPOJHLBHGKENPFPAJDIAMIEFBABCM(new KOFDNJPBAIFMGAANIAOOAJOHOKCELENIMIDL.JJNAGFIOEELAMJGINNEJGNDMBLMCGJKICJCE(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), targetId * -1, message, HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp()));
			}

			string word;
			// The matched term comes back in word and is embedded in the ban reason.
			if (game.BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().GOJBPOPCGBOCEMHIABIHELKBNCLAMBMPPAMN().KPGOMHLCMIBGKOEFNOFGAKLNLPOIEHLBALFB(message, session, out word, true))
			{
				// The elapsed time is rounded up before comparing; for example, 10000 - 7000 =
				// 3000, which is under 3600 and so takes the counting branch.
				if (Convert.ToInt32(Math.Ceiling(HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GPOGFECBFIOCDAGBCKKIAIOINJBIIJDFPJBH())) < 3600)
				{
					PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI user = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO();
					int spamCount = user.AFMIOGNLFICOAEEDGCFPLMMMDAFFLNGPDGHK() + 1;
					user.JMDKKGOCGHNHLILKBHJMAFHHOODCNCMLKFPN(spamCount);

					// On a first hit the count becomes 1, so the method only records it and the
					// message is still delivered below.
					if (spamCount > 1)
					{
						// The duration passed is int.MaxValue as a double.
						game.GLEHOLBCOKMNCPBHFKDEEJEEBHGKHNEOFJIJ().PHBIOBIGPIABGJIAOAPCIKJNIOGPEBKHGLDF("Sistema", IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN.ALEOPBPMMGNGGBNGGJBFAMKKNOHKDFAEDKAP.Machine, user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), string.Concat("Links de holos/retros (", word, ")"), 2147483647.0);

						game.OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().IKODJFFAHHNFNHMPNJHAKLMIPICCHIIAFDOD(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("banned", string.Concat(user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), " ha sido baneado automáticamente por spammer:\n\n", session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PGOAPEHHCMDJCMLLNCOMCBBHBBBOGMEDEEMC()), "BUBBLE", "", ""), 0, 5);

						// The return after the ban keeps the filtered message from being
						// delivered.
						session.PBCBPLGGHLJDFPHAPOCGHIEJIICKCACLGMHD(1);
						return;
					}
				}
				else
				{
					// When the elapsed time is 3600 or more, no counter changes and only an alert
					// goes out, and the message is still delivered.
					game.OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE().IKODJFFAHHNFNHMPNJHAKLMIPICCHIIAFDOD(new KLPMIKJABADOBMCNPNBAFKBIBMONKGKPAEME.FDAJIEJJHGMLDILLJJGMKFDHEIMHDCPHOLFO("attention", string.Concat(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL(), " ha enviado un mensaje sospechoso:\n", message), "BUBBLE", "", ""), 0, 5);
				}
			}

			if (targetId < 0)
			{
				MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group;
				// If no group matches, control falls through to the direct send with the negative
				// id unchanged.
				if (game.CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(-targetId, out group))
				{
					int userId = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();

					// Senders who fail either group check are dropped silently.
					if (!group.ELNHPONLLKNFAIOMLHFKLABAFEDHACOHKBGH(userId) || !group.HNEGLGBHEGAEIFIJPMJCEHDDMFBMOBGMPFPK())
					{
						return;
					}

					// Membership in this collection gates delivery; otherwise the sender gets a
					// notice instead.
					if (group.NKFIFEIEOFFGFIAOBIHBBFIPMCBNHABKABJD.Contains(userId))
					{
						session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK().CCLEODNJDHOMKABDEACJGFLNGOIIOHAABENC(message, group);
						return;
					}

					session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("Tienes los mensajes de este grupo desactivados.");
					return;
				}
			}

			session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GPDCMCMGOABCCBPKDOAJIPPNCLMGOHBLEIMK().CKOAIOMKNONNENIGHHPAHBHOMMPMHMNJMDIM(targetId, message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LOCBDNHPLKMMIPCIHAAGBKJBNOLKFHPPJFFH()
		{
			// The constructor's only step is this static call.
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}
	}
}
