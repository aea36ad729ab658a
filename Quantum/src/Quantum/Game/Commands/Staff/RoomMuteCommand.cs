/*
 * Handles a staff chat command that flags a room as muted and sends every occupant with a client
 * the reason. When no reason is given or the room is already muted, it replies only to the caller.
 */
using NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH;
using Quantum.Commands;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Game.Commands.Staff
{
    class RoomMuteCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_roommute"; }
        }

        public string Parameters
        {
            get { return "%razón%"; }
        }

        public string Description
        {
            get { return "Mutear la sala con una razón"; }
        }

        public void Execute(GameClient session, Room room, string[] parameters)
        {
            string message = "";

            // A one-element array counts as no reason given. Both guards return before RoomMuted
            // changes, so a refused command leaves the room as it was.
            if (parameters.Length == 1)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("Necesitas escribir una razón para mutear la sala", 1);
                return;
            }
            if (room.RoomMuted)
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("La sala ya está muteada", 1);
                return;
            }

            room.RoomMuted = true;

            message = EOPPAKFNIBCBKKACKDNAEIDPHCFFKPOLILDA.BKMKLOJNLHKHFEGKKEMCKAACJEEOPDMFIFBO(parameters, 1);

            foreach (var avatar in room.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                // Occupants with no client, or whose client returns null from GetHabbo, are
                // skipped rather than notified.
                if (avatar.GetClient() != null && avatar.GetClient().GetHabbo() != null)
                {
                    avatar.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("La sala ha sido muteada con la razón: " + message, 34);
                }
            }
        }

        public RoomMuteCommand()
        {

        }
    }
}
