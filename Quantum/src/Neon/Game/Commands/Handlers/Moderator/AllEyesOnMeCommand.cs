/*
 * Chat command that turns each other RoomUser in the room toward the caller. For every user it
 * passes to Rotation.Calculate that user's NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK and
 * JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, then the caller's. It hands the result to
 * JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP.
 */
using System.Linq;
using Quantum.Commands;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;
using Quantum.Pathfinding;

namespace Neon.Game.Commands.Handlers.Moderator
{
    class AllEyesOnMeCommand : IChatCommand
    {
        public string PermissionRequired => "command_alleyesonme";

        public string Parameters => "";

        public string Description => "¿Necesitas atención? Hacer que todos miren hacia ti";

        public void Execute(GameClient e, Room m, string[] o)
        {
            // If no RoomUser matches the caller's id, nothing is rotated.
            RoomUser s = m.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (s == null)
                return;

            // ToList copies the users into a new list before the loop, so the loop runs over that
            // copy and not over the live collection.
            foreach (RoomUser c in m.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE().ToList())
            {
                // Null entries in the copied list are skipped.
                if (c == null)
                    continue;

                if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() == c.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP)
                    continue;

                // The other user's field pair is passed first and the caller's second. The
                // computed value is passed along with fixed false and true arguments.
                c.JNCOBLJBPEJKAHDPKNIEBPJDGPFBAHJFAFOP(Rotation.Calculate(c.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, c.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ, s.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, s.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ), false, true);
            }
        }
    }
}
