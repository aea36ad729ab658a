/*
 * Implements a chat command that moves another room user onto the tile in front of the caller.
 * Execute resolves the caller's room user, then picks a target: with no argument, the first entry
 * of a game-map query at the caller's front point; with an argument, a lookup by client or by the
 * raw parameter string. It rejects a missing target, the caller themselves, a flagged target found
 * through the client path, and a target that fails the static position check. After the move it
 * broadcasts an action line, and in one specific map case it bans :push and :pull for the caller
 * for one week.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Quantum.Commands;
using ChatComposer = NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.OLLMFDFLHGIBPGOJKBFLPNDAINMNELFAGMHA;
using Gamemap = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.AMHBHPFEPMCNDLOLEDGNANNDOIKMHCLNAIHC;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace Quantum.HabboHotel.Rooms.Chat.Commands.User
{
    internal class PushCommand : IChatCommand
    {
        /// <summary>
        /// Permission key checked before this command may run.
        /// </summary>
        public string PermissionRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "command_push";
            }
        }

        /// <summary>
        /// Usage placeholder shown to users; Execute reads it from Params[1].
        /// </summary>
        public string Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "%usuario%";
            }
        }

        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Empuja a otro usuario";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Execute(GameClient Session, Room Room, string[] Params)
        {
            // Without the caller's own room user there is no front tile to push towards, so the
            // command ends silently.
            RoomUser ThisUser = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            if (ThisUser == null)
            {
                return;
            }

            RoomUser TargetUser = null;
            bool FoundByName = false;

            // Params[0] is the command word itself, so a length of 1 means no name was given.
            if (Params.Length == 1)
            {
                // The loop only takes the first user returned for the caller's front point; if the
                // query yields nothing, TargetUser stays null and the message below is sent.
                foreach (RoomUser Candidate in Room.GetGameMap().ADCIHAEECEDDJINDDCGPFMEEFKLFBJFDKOKL(ThisUser.NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE()))
                {
                    TargetUser = Candidate;
                    break;
                }
            }
            else
            {
                GameClient TargetClient = QuantumEnvironment.GetGame().GetClientManager().HJOONGDCEBFPDIDDKKAINECCFBIOIJEJOOAL(Params[1]);
                if (TargetClient != null)
                {
                    TargetUser = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(TargetClient.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
                }
                else
                {
                    // When no client matches, the raw parameter string is passed to the room user
                    // lookup instead.
                    TargetUser = Room.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(Params[1]);
                    if (TargetUser == null)
                    {
                        // A failed string lookup returns without any message, unlike the generic
                        // not-found reply below.
                        return;
                    }
                    // Marks the string-lookup path, which skips the flag check further down.
                    FoundByName = true;
                }
            }

            if (TargetUser == null)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("No se encontró ningún usuario", 1);
                return;
            }

            // Comparing the target's value with the session's own value detects an attempt to push
            // oneself.
            if (TargetUser.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() == Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL())
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("A mi también me gustaría poder empujarme solo", 1);
                return;
            }

            if (!FoundByName && TargetUser.MJBBIHNBMKHFONNBEHNBKFIPLFGMDKGAPBNE)
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("El usuario tiene teleport activado, no puedes", 1);
                return;
            }

            // When this check fails, the caller is told the target is too far away.
            if (!Gamemap.OHAFOOINMPKHPMPDJBNBBAFNLAJCHHHOIPOI(ThisUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, ThisUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ))
            {
                Session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡Oops! " + TargetUser.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + " está lejos de ti (8)", 1);
                return;
            }

            Point Front = ThisUser.NFNFCEDPGJMBJFLBGCBALLFMANFFFEKENKJE();
            // Computes the rotation from the target towards the caller's front tile. Only
            // rotations 0 and 1 move the target to Front; any other value keeps NewX and NewY at
            // the target's current coordinates. For example, a rotation of 4 leaves the target on
            // its own tile.
            int Rotation = global::Quantum.Pathfinding.Rotation.Calculate(TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, Front.X, Front.Y);
            int NewX = Rotation < 2 ? Front.X : TargetUser.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK;
            int NewY = Rotation < 2 ? Front.Y : TargetUser.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ;
            TargetUser.FJNHBMFOELJAFJJLOKLJHDGPDLKDLCJOBGNJ(Gamemap.NJHAFPLNLLIMEJLDKOJMGHMIFKAPCDCLMNDH(NewX, NewY, ThisUser.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC));

            // When the target now stands on the point returned by the map property, a counter on
            // the caller's session object goes up by one.
            if (TargetUser.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA == Room.GetGameMap().KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI && TargetUser.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD == Room.GetGameMap().KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL)
            {
                Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().KKMHBIABJJKJJJBCFNENJFAKOJADPMPPKBGJ(Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PDMADOOMNCHKKNENEBLBJNFFNIACEFOCNNME() + 1);
            }

            // The action line is broadcast on every push that gets past the checks, including
            // those that then lead to the ban below.
            Room.SendMessage(new ChatComposer(ThisUser.MBCODCPICBKHMCHBMOHOBGKDIOLLBOFCPHOJ, "*Empuja a " + TargetUser.MAMBFLNEAHHONHNCFONPNGFKEAKMGFNFELIE() + "*", 0, ThisUser.OIAHOKEGPGAHDLHGKMBEHDKEJCDGBFGJKKKA), false);

            // The ban applies only when the target's PushCount is exactly 8 and the target is on
            // that same map point.
            if (TargetUser.PushCount != 8 || TargetUser.GALLIFNDIAMNDJNKAGENHJMJMGABADHAONFA != Room.GetGameMap().KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().GGHANPMNGEOJJAHOJCKJIPLGMFKGKHABHMNI || TargetUser.IGOPLDCKMKAMKADCLPJGPNOINBJICKKENMGD != Room.GetGameMap().KKOMMDPEPINJCFEHGBIAECLMDOPEBACGFPAL().FJEEPPOGBLMNIPBMHEJAHGJJHOLFLDJNENOL)
            {
                return;
            }

            // 604800 seconds is 7 × 24 × 3600, one week from now as a Unix timestamp.
            int Expire = (int)QuantumEnvironment.GetUnixTimestamp() + 604800;
            Session.MGKKBCCCNACLLIABHHNNHNPKFGNGEFEHMAEO("¡Felicidades! Te hemos deshabilitado el comando push y pull por una semana. Good job.");
            // Both commands receive the same expiry, so they become available again together.
            Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().SetCommandBan(":push", Expire);
            Session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().PLDBDGKBAKEFFONGGMOCMBPEAHIFIDGOLMKK().SetCommandBan(":pull", Expire);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PushCommand()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }
}
