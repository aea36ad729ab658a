/*
 * Handles a chat command that takes a user named in args[1] and, if the caller and that user are
 * close enough in the room, calls a method on the user's room entry with a value from the caller's
 * entry and announces it to the room. The target is looked up through the client manager first
 * and, failing that, by name among the room's users. Only a target found through a client goes
 * through the self and flag checks. Afterwards, a match against two game-map values adds one to a
 * counter on the caller, and a return value of 8 schedules a delayed reset.
 */
using System;
using System.Threading.Tasks;
using Quantum.Commands;
using ChatComposer = NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace Quantum.IO.Command.Commands
{
	internal class PullCommand : IChatCommand
	{
		public string PermissionRequired
		{
			get { return "command_pull"; }
		}

		public string Parameters
		{
			get { return "%usuario%"; }
		}

		public string Description
		{
			get { return "Atrae a un usuario"; }
		}

		public void Execute(GameClient session, Room room, string[] args)
		{
			// args[0] holds the command itself, so a length of 1 means no user was given.
			if (args.Length == 1)
			{
				session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Porfavor introduce el usuario", 0);
				return;
			}

			RoomUser userReference;
			bool foundByName = false;

			GameClient target = QuantumEnvironment.GetGame().GetClientManager().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(args[1]);

			if (target == null || target.GetHabbo() == null)
			{
				// With no live client, the name is matched against the room's own users, and no
				// match ends the command without a message.
				userReference = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(args[1]);

				if (userReference == null)
				{
					return;
				}

				foundByName = true;
			}
			else
			{
				userReference = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
			}

			// Only the client-lookup branch can reach this point with a null reference.
			if (userReference == null)
			{
				session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró a ese usuario en la sala", 0);
				return;
			}

			if (!foundByName)
			{
				// Equal values on both sides mean the caller named themselves.
				if (target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() == session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL())
				{
					session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("A mi también me gustaría poder atraerme solo", 1);
					return;
				}

				if (userReference.MJBBIHNBMKHFONNBEHNBKFIPLFGMDKGAPBNE)
				{
					session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("El usuario tiene teleport activado, no puedes", 1);
					return;
				}
			}

			RoomUser who = room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());

			if (who == null)
			{
				return;
			}

			// Both field differences must be under 3: gaps of 2 and 1 pass, while a gap of 3 on
			// either field refuses.
			if (Math.Abs(who.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - userReference.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK) >= 3 || Math.Abs(who.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - userReference.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) >= 3)
			{
				session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Está muy lejos", 1);

				return;
			}
			userReference.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(who.NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE());
			room.SendMessage(new ChatComposer(who.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "*Atrae a " + args[1] + " aquí*", 0, who.OIAHOKEGPGAHDLHGKMBEHDKEJCDGBFGJKKKA), false);

			// Any mismatch with the map values returns before the counter is changed.
			if (userReference.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA != room.GetGameMap().KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI || userReference.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD != room.GetGameMap().KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL)
			{
				return;
			}

			session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KKMHBIABJJKJJJBCFNENJFAKOJADPMPPKBGJ(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PDMADOOMNCHKKNENEBLBJNFFNIACEFOCNNME() + 1);

			if (userReference.JKOCFGHDALEMDFBPLJIAIEPKOHBCKIOGNIFC() != 8)
			{
				return;
			}

			ClearEffectLater(session);
		}

		/// <summary>
		/// Runs without being awaited, so Execute returns at once and the -1 call happens about two
		/// seconds later.
		/// </summary>
		public async void ClearEffectLater(GameClient session)
		{
			await Task.Delay(2000);
			session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NJPAOHJNNBMJHLAOEDJFKMOBPONANJBKBHAF().NBNLGAOELHPDOFIFOFFGILPAJOLGLJLGEHJM(-1);
		}
	}
}
