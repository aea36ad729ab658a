using System;
using System.Collections.Generic;
using Commands;
using GameClients;
using Outgoing.Users;
using Rooms;
using Server;
using Users;

namespace StaffCommands
{
    /// <summary>
    /// Lists the room's users whose accounts were created less than 24 hours ago, for example
    /// AccountCreated 86,000 seconds before now qualifies and 86,400 does not.
    /// </summary>
    class UserNewCommand : IChatCommand
    {
        public string PermissionRequired
        {
            get { return "command_usernew"; }
        }

        public string Parameters
        {
            get { return ""; }
        }

        public string Description
        {
            get { return "Ver últimos usuarios registrados en la sala"; }
        }

        public void Execute(GameClient session, Room room, string[] parameters)
        {
            List<Habbo> newUsers = new List<Habbo>();

            foreach (RoomUser roomUser in room.GetRoomUserManager().GetUserList())
            {
                // Users without a client are skipped, since the account details are read through
                // the client.
                if (roomUser.GetClient() == null)
                {
                    continue;
                }

                if (Convert.ToInt32(Math.Ceiling((QuantumEnvironment.GetUnixTimestamp() - Convert.ToDouble(roomUser.GetClient().GetHabbo().AccountCreated)))) < 24 * 60 * 60)
                {
                    newUsers.Add(roomUser.GetClient().GetHabbo());
                }
            }

            session.SendPacket(new NewUsersComposer(newUsers));
        }
    }
}
