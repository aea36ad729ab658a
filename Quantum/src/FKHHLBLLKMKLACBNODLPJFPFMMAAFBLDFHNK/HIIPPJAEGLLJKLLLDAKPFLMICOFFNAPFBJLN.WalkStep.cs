/*
 * Advances the entity passed as e by one point of its stored path and applies what that move
 * triggers. The triggered work includes a map check, handling of a mounted companion (a jump or a
 * tired stop), shifting the items listed on e by the same offset and height change, and writing
 * the new position, rotation and "mv" status onto e. The step method advances a counter through
 * the path, so callers repeat it until it returns false. The same class also applies the tile
 * effect byte under a user and keeps a lazily created concurrent dictionary behind a user
 * collection. It also tests whether any other entity lies closer than a given distance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
	public partial class HIIPPJAEGLLJKLLLDAKPFLMICOFFNAPFBJLN
	{
		/// <summary>
		/// Returns true only after a step has been committed to e. Every false return leaves e's
		/// position untouched, and some of them also clear e.DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN
		/// so that stepping stops.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ECLIOHEPLNFJGOOBBIHMDLPPGKHNKEOFKPHH(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e)
		{
			// The counter records how many points were already consumed; with 4 points and a
			// counter of 4 nothing is left and the method returns at once.
			if (e.CHCCOIOCKPGDNGNDBCIKJAFPBGOPOCNEODCN >= e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK.Count)
			{
				return false;
			}
			// This room-level flag blocks every step and returns before the counter is advanced.
			if (this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.MNEGGCEAKIABOMDOOLOCKFLMANDLONCLEDDD)
			{
				return false;
			}
			// The current coordinates already equal the goal coordinates, so the flag is cleared
			// and no further steps are taken.
			if (e.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA == e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK && e.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD == e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ)
			{
				e.DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN = false;
				return false;
			}

			// The index counts back from bjz's result. If bjz yields 5 with a counter of 0, index
			// 4 is read, then 3, 2 and so on. The counter is advanced before the map check, so a
			// rejected point is still consumed.
			Quantum.Pathfinding.GridPoint step = e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK[this.bjz(e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK) - e.CHCCOIOCKPGDNGNDBCIKJAFPBGOPOCNEODCN - 1];
			e.CHCCOIOCKPGDNGNDBCIKJAFPBGOPOCNEODCN++;

			int nextX = step.X;
			int nextY = step.GetY();

			// The map check receives the current cell, the next cell, whether the next cell is the
			// goal, and e.BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN. A refusal returns before any state
			// is written.
			if (!this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap().MNKJPKAICMGJBKJHBGMEFHHCJEONFHMIHNFG(e, new Quantum.Pathfinding.GridPoint(e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ), new Quantum.Pathfinding.GridPoint(nextX, nextY), e.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA == nextX && e.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD == nextY, e.BDNIGMHEDFNMHIAMBJKIDKBDJBGMFHJGLIJN, false))
			{
				return false;
			}

			// The room height at the next cell; it becomes e's new z and drives the height shift
			// of the carried items below.
			double nextZ = ((AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC)GetRoom(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)).MABIMLMGNEFMDAEIFHNBGPKPEGIDICAEPHGD(nextX, nextY);
			int rotation = Quantum.Pathfinding.Rotation.Calculate(e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, nextX, nextY, e.JNHOBFDIFBLAOCGDNDAHKELIKOPNMKGEKPCE);

			// The sit and lay statuses are removed before the new "mv" status is written further
			// down.
			e.PBHCAEMALMNKOOOODEFNFNABFBNKNIBNBEMH = false;
			this.blb(e, "mv");
			e.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("sit");
			e.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("lay");

			if (e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH())
			{
				BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI horse = this.AHAGNHKLEKJMCHKDEAODDFGNILJFMBHFIBEH(e.CMMJBPGONLKEJNMLDGDCIDEAPJHEIICJDFPA);
				if (horse != null)
				{
					// If bjp holds for e, the blf result for the next cell picks between the jump
					// branch and removing "jmp" from the companion.
					if (this.bjp(e))
					{
						if (this.blf(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.GetGameMap(), nextX, nextY))
						{
							this.blb(horse, "gst");
							// A companion whose KEJK value is zero or less does not jump. It shows
							// a random "pet.tired" text chosen by an index from 0 to Length - 1,
							// stops both e and the companion, and ends the step without moving.
							if (horse.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.KEJKCPJKBNLMAMEMDJPLCBFCCBKDHJBLBPJE <= 0)
							{
								string[] tiredTexts = ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetEnvironment()).BLIJGJECLEMBENAJGHJINOMNADANCFAMLJOE().LNMAAFNBJOJOGGJOKAAOMACFNFLFGNDCIMNF().GHONMMDAKILNFMPDLBBCGLPHPNHKEFKNCBDG("pet.tired");
								horse.JIPOIMPHFFLMPHHILGHAEPNKMHFFILPBDKLG(tiredTexts[Quantum.QuantumEnvironment.GetRandomNumber(0, tiredTexts.Length - 1)], false, 0);
								e.FPCCFOMAALJNBDHKOJFPNJNANMPFINFIOOPN();
								e.DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN = false;
								this.bka(horse);
								horse.DFIJDIMDDCAIJKMCJPBICAAPJOCAFMENHLLN = false;
								return false;
							}

							// For the jump, the companion's stats are updated with 7 and 5 and
							// "jmp" is set. A message carrying 10 is sent, achievement progress of
							// 1 is granted to the tile owner, and a HorseJump event is reported
							// for e's client.
							horse.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI.COGOACGMMECPBNHJIDAFCDJLJIIGPDJAMFDD(false, 7);
							this.bkq(horse.LOHPEFBCOKCLFELELOHOPCJJECOFODMCENNI, 5);
							SetTileStrings(horse, "jmp", "");
							this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage((BHLIFKPMGIBCNBFBFLKOBHBNNLNMEPJJCPLN.IIIFHNDENBHPCHJNJOGBGAKDHJHHAHOMILJK)new PHBKBODFOGDGCEAMCGBAOMOOOHNINIJGNKFP.KKEDFMHGOOKAAKGHOHGFFOOLLIAACNDLFPNP(e.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, 10), false);
							((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.PIFNGOBHLDNJKPNCAOGCLNBOAJGJJJBHMFIO)GetEnvironment()).MJHMADFKPJAHMCMJPOLGAFMENIEAHOOJKMCI().FLLOGAOOHFGPOHJDPODCKFKDBGCJIOEAJHBC((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetTileOwner(e), "ACH_HorseJumping", 1, false);
							HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC().MLOCILHLMMFDNFONLFPLFAHIODAABNLGGCPG().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(e.GetClient(), EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.HorseJump, 0, "");
						}
						else
						{
							horse.OBIFLPBFJBJCALDLIPMPKAGGGKPPMDFBEFDB("jmp");
						}
					}

					// The companion takes e's new rotation and is flagged like e at the end of the
					// step.
					horse.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC = rotation;
					horse.EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM = rotation;
					horse.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;
				}
			}

			if (e.JDGFEBDFEPDHPPOOMHFJNNOMOCHLFIGGKFAK.Count > 0)
			{
				List<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH> movements = new List<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>(0);
				// The loop runs over a ToList copy, so removing entries from the live collection
				// does not break the enumeration.
				foreach (FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item in e.JDGFEBDFEPDHPPOOMHFJNNOMOCHLFIGGKFAK.ToList())
				{
					// Entries whose LLKB value is below 1 are dropped from e's collection and
					// produce no movement.
					if (item.LLKBMPNDPAIKEGMGHFIJKKNBOMADIDGMIBGK < 1)
					{
						e.JDGFEBDFEPDHPPOOMHFJNNOMOCHLFIGGKFAK.Remove(item);
						continue;
					}

					// The item point is shifted by e's own step. If e goes from (3,4) to (4,4), an
					// item at (6,2) is sent to (7,2).
					System.Drawing.Point target = item.AICPFFMGBFBCAHCMBGIFCKNEKBFEIOGGEABN();
					target.X += nextX - e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
					target.Y += nextY - e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ;

					// The new item height is its height plus (nextZ -
					// e.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM). For example, an item at 1.0 with
					// nextZ 1.5 and that field at 0.5 ends at 2.0.
					DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH movement = this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().JJMANHPCKMFACPNKLEBIBDPFOCBHCDKCBKNM(item, target, 0, GetHeight(item) + (nextZ - e.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM));
					// If bjq is false, the movement is gathered for one room broadcast. Otherwise
					// it goes only to the tile owner's client, and to nobody when there is no
					// owner.
					if (!this.bjq(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE))
					{
						movements.Add(movement);
						continue;
					}

					object client = GetTileOwner(e);
					if (client != null)
					{
						((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)client).SendMessage(movement);
					}
				}
				// The list is broadcast even when it is empty, which happens when every movement
				// went to the owner instead.
				this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE.SendMessage((ICollection<DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH>)movements);
			}

			// The status text is "x,y," followed by the formatted z. When both checks on e are
			// true, z is raised by 1; at (5,7) with nextZ 0.5 the formatted value is 1.5.
			e.CNIIBLABNCGAODECBKCIGKEDGCPMPNNHGJPI("mv", string.Concat(new object[] { nextX, ",", nextY, ",", Quantum.Core.Util.StringUtils.FormatDouble(e.PKMHKFACBJLBAINLEJNPJIAEPPBEIPADJMOH() && e.LODHOCLCFNBJOKGNOEFFAGLCDMNNHIMAKECM() ? 1d + nextZ : nextZ) }));

			// From here the step is committed: rotation, coordinates and z are stored, the PAAD
			// counter is reset to 0, and e is flagged as changed.
			e.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC = rotation;
			e.EHEEKGAMJLBHDIJCBPAFGDCOEAMGGFHMMMHM = rotation;
			e.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB = nextX;
			e.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC = nextY;
			e.MMHFEPPLEJCNOFNMCCMPAMGPFNIKAFMLMGEH = nextZ;
			e.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL = true;
			e.PAADDFBBFGONPJBFGBEBJMNEODHPLDCLCCDD = 0;
			e.KFIKKNBCIOJPMPMFKCGOKEHDDNCOGDAIOOLO = false;
			e.KLLFKMMBNKHKEAHHLOPDLNIOJJALIBMNFLLH = true;

			if (this.bkb(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE))
			{
				// The third argument states whether the committed coordinates equal the goal
				// coordinates.
				this.AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this.bkc(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE), e, e.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB == e.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA && e.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC == e.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD);
			}
			return true;
		}

		/// <summary>
		/// Sets the user's effect from the tile effect byte at (x,y). Any exception is swallowed,
		/// so a failure leaves the user as far as it got.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ICDFFBJFIMOGJJGMENJOEPIEIJJEIDNMJKMN(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI user, int x, int y)
		{
			if (user == null)
			{
				return;
			}
			try
			{
				byte effect = this.blg(this.bkd(GetRoom(this.AHLOEBEOOKJPDIGEJONDAMFNLPNNJBBOPPAE)), x, y);
				// A zero byte only undoes an existing effect. A user already at None is left
				// alone; otherwise SetTileValue(-1) is applied and the type is reset.
				if (effect <= 0)
				{
					if (user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP == FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.None)
					{
						return;
					}
					SetTileValue(user, -1);
					user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.None;
					return;
				}

				// When bjg returns 0, the stored type is reset to None, which forces the switch
				// below to reapply the effect.
				if (this.bjg(user) == 0)
				{
					user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.None;
				}

				FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN effectType = FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.EHCMGAMDFDAFIKHHEPBDFGDNDGMGMMMPHECO(effect);
				// The effect is applied only when its type differs from the stored one, except
				// Swim, which is reapplied every time. The TileEffect report after the switch runs
				// for every nonzero byte.
				if (effectType != user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP || effectType == FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.Swim)
				{
					switch (effectType)
					{
					case FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.None:
						user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(-1);
						user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = effectType;
						break;
					case FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.Swim:
						user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(29);
						user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = effectType;
						break;
					case FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.SwimLow:
						user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(30);
						user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = effectType;
						break;
					case FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.SwimHalloween:
						user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(37);
						user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = effectType;
						break;
					// Ice skates are applied only when the user check returns false. The value 38
					// or 39 depends on bky matching "M" on the owner's data.
					case FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.IceSkates:
						if (!user.FGANLMGBMGFJEPLJGBKCJCAICBLDGOAMLJKK())
						{
							user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(this.bky(((KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN)GetTileOwner(user)).FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PGCACOPCJIKHCODPKADEPDJGLPJIHKFDKNJJ(), "M") ? 38 : 39);
							user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.IceSkates;
						}
						break;
					// Normal skates use SetTileValue instead, with 55 or 56, and only when
					// GetTileState is false. Types not listed in the switch change nothing.
					case FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.NormalSkates:
						if (!GetTileState(user))
						{
							SetTileValue(user, this.bky(this.bke(user.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO()), "M") ? 55 : 56);
							user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = effectType;
						}
						break;
					case FHEDAENOOAEKHFKEAMBMFMOFHINBFPBJMMKN.CFNIDBJOEDIJAMCCGMHHPKAFBHCCDBDPFIDN.CustomEffect:
						user.NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(97);
						user.JPCCBHPNBBBDDJHHKBHHADHLAOEBDNJDFHCP = effectType;
						break;
					}
				}

				((EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO)this.bkf(GetEnvironment())).LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(user.GetClient(), EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB.TileEffect, 1, effect.ToString());
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DPHAJLHEDBMJJOPHCFBHJOFPJFCMKDLHHNOI()
		{
			return this.BCONGDPDENELKECJGCBFEOOGNMOMFHBMMLJE;
		}

		/// <summary>
		/// The dictionary is created on first call, so callers always receive a Values view, which
		/// is empty before any entry is added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ICollection<BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI> BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE()
		{
			if (this.NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG == null)
			{
				this.NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG = new ConcurrentDictionary<int, BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI>();
			}
			return this.NHBBMPKELAFPBOJHPKHMLJNAJDHDIBODIMPG.Values;
		}

		/// <summary>
		/// Returns true as soon as any entity other than e is at a bli distance below m. With the
		/// default m of 3, a distance of 2 counts and 3 does not. The identity check skips e
		/// itself, and an empty collection gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool LLGPLGELOFIFGOANOLEICMNNMGBKKOJDJAAO(BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI e, int m = 3)
		{
			foreach (BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI other in this.ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL())
			{
				if ((object)other == (object)e)
				{
					continue;
				}
				if (this.bli(e.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, e.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, other.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, other.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) < m)
				{
					return true;
				}
			}
			return false;
		}
	}
}
