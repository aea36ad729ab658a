/*
 * Chat command that gets the caller's RoomUser in the room and then calls
 * NCFMCADGECNAOLMKLFOGGCNNDCPPNCELAMKH on every other RoomUser from
 * BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE, passing that caller RoomUser.
 */
using Quantum.Commands;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace Neon.Game.Commands.Handlers.Moderator
{
    class AllAroundMeCommand : IChatCommand
    {
        public string PermissionRequired => "command_allaroundme";

        public string Parameters => "";

        public string Description => "¿Necesitas atención? Empuja a todos hacia tu posición";

        public void Execute(GameClient e, Room m, string[] o)
        {
            // The caller's RoomUser comes from passing the GetId() value to
            // LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP, and a null result ends the command before any
            // other user is touched.
            RoomUser selected = m.GetRoomUserManager().LKLGBIPPNHMCHDBALIHLPGFCIFFGLALCGEJP(e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            if (selected == null)
                return;

            foreach (RoomUser c in m.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                // The entry whose CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP equals the caller's id is
                // skipped, so the caller is never passed to its own call.
                if (e.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId() == c.CIMIDJMENKHLFFCIAMKPDKPHMHGFOCPHNJFP)
                    continue;

                c.NCFMCADGECNAOLMKLFOGGCNNDCPPNCELAMKH(selected);
            }
        }
    }
}
