/*
 * Chat command that sends the caller a multi-line text built from their RoomUser. The text lists
 * the fields labelled X, Y, Z and Rotación, and two reads from the grid returned by
 * NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN on the room's game map. It also shows the IsWalking and
 * SetStep values.
 */
using Quantum.Commands;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace Neon.Game.Commands.Handlers.Moderator
{
    class CoordsCommand : IChatCommand
    {
        public string PermissionRequired => "command_coords";

        public string Parameters => "";

        public string Description => "Ver tus coordenadas y más.";

        public void Execute(GameClient e, Room m, string[] o)
        {
            // Without a RoomUser for the caller's id, no text is sent.
            RoomUser room = m.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (room == null)
                return;

            // The grid is read twice, once at the X/Y field pair for "sqState" and once at the
            // KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB/EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC pair for
            // "sqState (set)". Each grid value and both flags are turned into text with ToString.
            e.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB(" - X: " + room.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK + "\n - Y: " + room.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ + "\n - Z: " + room.LPHNPOELLOJGBJOCBJPNGDPJACBIAHGCHLPM + "\n - Rotación: " + room.NIMBHHEOMCGOBBPCOIBIINNKCBFGIEGHNIKC + ", sqState: " + m.GetGameMap().NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN()[room.NFJMHEEANDGIPKONFDCPGPLGMNNNIGFPBJJK, room.JAEEEHGCDNKDGMNKAMMOECALDLIFBGDPCIKJ].ToString() + ", sqState (set): " + m.GetGameMap().NPHGHFNBNIKCPLIGFADNPPGLMFFOKOLHFAIN()[room.KAADDNPDGHOPBCGDAKICGEJKMGINMLOFKECB, room.EGJDGAFNFMFLIBHFPBEHAMBMMKHPEGGFJFBC].ToString() + "\n IsWalking: " + room.FCLNFAHOLBEDBPNHFPJPICHEBCNOLOPKHLBK.ToString() + "\n SetStep: " + room.BHEAPHJBIJKLCDJDNHKHDFBCIMAEBIKCJGKL.ToString());
        }
    }
}
