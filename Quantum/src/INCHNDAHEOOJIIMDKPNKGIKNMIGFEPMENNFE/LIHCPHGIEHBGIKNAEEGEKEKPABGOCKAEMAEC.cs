/*
 * Builds a map from group id to a string read from each group, covering the favourite groups of
 * users present in the session's room plus the session's own favourite group. It then sends one
 * message built from that map to the room and another to the requesting session. Both messages are
 * built only after the map is complete, so every recipient gets the same set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace INCHNDAHEOOJIIMDKPNKGIKNMIGFEPMENNFE
{
	internal partial class LIHCPHGIEHBGIKNAEEGEKEKPABGOCKAEMAEC : JHPKIDNPAFAAGPFLOMDFCMBNPBJBCCHOFIOK.ADPBHINLAEJDGJBDBCBCFEONNLDAFPHHAOHA
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, OKPHMCHCCJOOKFJKLGABHBOKHHPGHJBFANGA.BKBHCHGJOGPMNOPCNMJFAMBGOKEDKCMHPPKM packet)
		{
			// Returns silently unless the session's FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO object
			// exists and its MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN check passes; that same object
			// supplies the room and the own group id below.
			if (session == null || session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null || !session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
			{
				return;
			}

			// The result is cast to the room type; a null result ends the handler with nothing
			// sent.
			FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room = (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP)session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().INDNPMJKEKBABGBPOMGGGAJFCHNOFKHDEOLC();
			if (room == null)
			{
				return;
			}

			Dictionary<int, string> groups = new Dictionary<int, string>();
			MNKJBDBGNLLLMOINDNAJMKDLDJHNABLELCCE.HICHEDPBFCJNFDIELFMDMIKPOEIOMLMEABNM group;

			// ToList copies the user collection, so the loop walks a snapshot.
			foreach (FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user in room.GetRoomUserManager().ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL().ToList())
			{
				if (user.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK() || user.GetClient() == null)
				{
					continue;
				}

				if (user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO() == null)
				{
					continue;
				}

				int favouriteGroupId = user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetFavouriteGroupId();
				// Zero means no favourite group, so such users add nothing.
				if (favouriteGroupId == 0)
				{
					continue;
				}

				// The duplicate check runs first, so a group shared by several users is looked up
				// once; ids the lookup cannot resolve are dropped.
				if (groups.ContainsKey(favouriteGroupId)
					|| !HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(favouriteGroupId, out group))
				{
					continue;
				}

				groups.Add(group.GetId(), group.BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO());
			}

			int ownGroupId = session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA().GetFavouriteGroupId();
			// Only positive ids are looked up here, while the loop accepts any nonzero id; for
			// example, an own id of 7 already added through a room user is not added again.
			if (ownGroupId > 0
				&& HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().CNEILKLFANGABFJGNGIJFOADHLMBMHNOPLED().PJHMLGECOGOKHOEGIOEMNNLNELHBHNFMKJKG(ownGroupId, out group)
				&& !groups.ContainsKey(group.GetId()))
			{
				groups.Add(group.GetId(), group.BFJPHAJKOFJKDLNNENHGOIGBFGLHMDNLEHOO());
			}

			room.SendMessage(new JIOLMGOJGAPCGEFIKHBNGIDCAMBANNAGEPMP.PHOOBPNPIFBMDBNFIDPKFCBBDHJMACDMAIPJ(groups), false);
			session.SendMessage(new JIOLMGOJGAPCGEFIKHBNGIDCAMBANNAGEPMP.PHOOBPNPIFBMDBNFIDPKFCBBDHJMACDMAIPJ(groups));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LIHCPHGIEHBGIKNAEEGEKEKPABGOCKAEMAEC()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			exf(this);
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void exf(object instance)
		{
		}
	}
}
