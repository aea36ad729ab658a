/*
 * Implements a chat command that shoves another user in the same room three tiles away from the
 * caller. It works like this: the name in the second parameter is resolved to a client, then to
 * that client's user in the room. The target is rejected if it is the caller, is blocked by a flag
 * or nonzero state, or is more than one tile away on either axis. The caller's direction value
 * (0–7) picks the offset applied to the target. If the target then matches a position taken from
 * the room's game map, a counter on the caller rises by one, and the room is told about the push.
 */
using System;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;
using NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH;
using NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH;

namespace NOGDFNDNNIDGNHAPCFABBBNIEPNKDCHEPGGP
{
    class GCHKHJOLAFJACEFINKJMFFENNDKHNFABLBEP : BPNIEIJIJNDDNAGOBPHMIKACGFDLECECDJHL
    {
        /// <summary>
        /// Returns the key this command is registered under.
        /// </summary>
        public string GGPFBODDOJOPABDCHJIGNILCOBCPAHMJNBFF()
        {
            return "command_super_push";
        }

        /// <summary>
        /// Returns the parameter hint shown with the command, which is a single user placeholder.
        /// </summary>
        public string JLMBIKDFIKFBLCAGPAMALBKDKNOBGDIIOGFD()
        {
            return "%usuario%";
        }

        /// <summary>
        /// Returns the human-readable description text for the command.
        /// </summary>
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID()
        {
            return "Empuja a un usuario (3 casillas)";
        }

        /// <summary>
        /// Runs the push; each failed check either returns silently or sends the caller a message
        /// with code 1, and nothing is moved until all checks pass.
        /// </summary>
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP Room, string[] Params)
        {
            JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN TargetClient = null;
            BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI TargetUser = null, ThisUser = null;
            // A single element means only the command word was typed, with no target name, so the
            // command does nothing.
            if (Params.Length == 1)
                return;

            // Params[1] is the target's name, resolved through a global client lookup; a null
            // result means no such client.
            TargetClient = ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ
                              .JPJMGAMEIAPIOHMAGHHMNNOFAFHGOIHANNIC()
                              .OLJOEENILONOMCHHJINHGKGIELFNMHDBENOE()
                              .HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(Params[1]);
            if (TargetClient == null)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró a ese usuario", 1);
                return;
            }

            // The target must also be present in this room, found by the id of its client-side
            // object.
            TargetUser = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(TargetClient.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (TargetUser == null)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró a ese usuario en la sala", 1);
                return;
            }

            // Comparing the same value on both clients stops the caller from pushing themselves.
            if (TargetClient.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() == Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL())
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Como si esas cosas pasaran", 1);
                return;
            }

            // The target is refused while its boolean flag is set or while its enum-like field is
            // anything other than 0.
            if (TargetUser.MJBBIHNBMKHFONNBEHNBKFIPLFGMDKGAPBNE || (int)TargetUser.NOGBPEFHJGIDOPCMMKENEIHNCGKEBELPDOLL != 0)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No puedes hacer eso ahora mismo con este usuario.", 1);
                return;
            }

            // The caller's own room user is needed for position and direction; if it is missing,
            // the command returns without any message.
            ThisUser = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (ThisUser == null)
                return;

            // Adjacency check: caller (5,5) and target (6,6) pass, because each difference is 1,
            // while target (7,5) fails, because the X difference is 2; the caller's own tile also
            // passes.
            if (Math.Abs(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - ThisUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK) >= 2 ||
                Math.Abs(TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - ThisUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ) >= 2)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Está muy lejos.", 1);
                return;
            }

            // The four even values move one axis: 4 adds 3 to Y, 0 subtracts 3 from Y, 6 subtracts
            // 3 from X, and 2 adds 3 to X. Any value outside 0–7 leaves the target where it is.
            if (ThisUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 4)
            {
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ + 3);
            }
            else if (ThisUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 0)
            {
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - 3);
            }
            else if (ThisUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 6)
            {
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - 3, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
            }
            else if (ThisUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 2)
            {
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK + 3, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
            }
            else if (ThisUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 3)
            {
                // The odd values issue two calls, one per axis, to make a diagonal push. Each call
                // reads the target's fields as they stand at that moment, so the second call's X
                // comes from whatever the first call left behind.
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK + 3, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ + 3);
            }
            else if (ThisUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 1)
            {
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK + 3, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - 3);
            }
            else if (ThisUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 7)
            {
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - 3, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ - 3);
            }
            else if (ThisUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC == 5)
            {
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK - 3, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ);
                TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ + 3);
            }

            // If both of the target's fields equal the two values from the room map's object, the
            // caller's counter is read and written back plus one.
            if (TargetUser.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA == Room.GetGameMap().KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI &&
                TargetUser.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD == Room.GetGameMap().KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL)
            {
                Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KKMHBIABJJKJJJBCFNENJFAKOJADPMPPKBGJ(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PDMADOOMNCHKKNENEBLBJNFFNIACEFOCNNME() + 1);
            }

            // Broadcasts a message tied to the caller's id field, with text naming the target by
            // the same value used in the self-check, and with 0, the caller's other field and
            // false as the remaining arguments.
            Room.SendMessage(new OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA(
                                        ThisUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ,
                                        "*Empuja con fuerza a " + TargetClient.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL() + "*",
                                        0,
                                        ThisUser.OIAHOKEGPGAHDLHGKMBEHDKEJCDGBFGJKKKA),
                                    false);
        }
    }
}
