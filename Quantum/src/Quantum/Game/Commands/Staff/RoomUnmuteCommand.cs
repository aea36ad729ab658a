/*
 * Clears the room's muted flag and tells each occupant with a client. When the room is not muted,
 * it tells only the caller, and the parameters array is never read.
 */
using NJGKMHFDANBDHBJGBMIDCAHGMOPHMHMFAIGH;
using Quantum.Commands;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;

namespace Quantum.Game.Commands.Staff
{
    class RoomUnmuteCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_unroommute"; }
        }

        public string Parameters
        {
            get { return ""; }
        }

        public string Description
        {
            get { return "Desmutea la sala"; }
        }

        public void Execute(GameClient session, Room room, string[] parameters)
        {
            // Only a muted room is changed, so repeating the command just sends the caller a
            // notice.
            if (room.RoomMuted)
            {
                room.RoomMuted = false;

                foreach (var avatar in room.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
                {
                    // Same skip rule as the mute command: no client or a null GetHabbo means no
                    // notice.
                    if (avatar.GetClient() != null && avatar.GetClient().GetHabbo() != null)
                    {
                        avatar.GetClient().BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("¡La sala ha sido desmuteada!", 34);
                    }
                }
            }
            else
            {
                session.BGKFNFBONJIHGNILILHHGMIDMPEJKIKGAHJB("La sala no está muteada", 1);
            }
        }

        public RoomUnmuteCommand()
        {

        }
    }
}
