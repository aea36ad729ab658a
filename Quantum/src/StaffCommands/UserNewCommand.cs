/*
 * A staff chat command that collects the users in the current room whose AccountCreated value is
 * less than one day before the current Unix timestamp. It sends that list to the caller in a
 * NewUsersComposer, and any parameters are ignored.
 */
using System;
using System.Collections.Generic;
using Outgoing.Users;
using Quantum;
using Quantum.Commands;
using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomUser = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.BOIHFCPDGJAHDIPCMAKFIOBGBCNIJPEGHJEI;

namespace StaffCommands
{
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

            foreach (RoomUser roomUser in room.GetRoomUserManager().BNPMMDDEIMIAHEOGFIGIHOOPPKMOCKEJHIPE())
            {
                // Room users without a client are skipped, because the account data is read
                // through the client.
                if (roomUser.GetClient() == null)
                {
                    continue;
                }

                // The age is now minus AccountCreated, rounded up; 86400 is 24 * 60 * 60 seconds,
                // so an account created 3600 seconds ago is included and one exactly 86400 seconds
                // old is not.
                if (Convert.ToInt32(Math.Ceiling((QuantumEnvironment.GetUnixTimestamp() - Convert.ToDouble(roomUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().AccountCreated)))) < 24 * 60 * 60)
                {
                    newUsers.Add(roomUser.GetClient().FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO());
                }
            }

            // The packet is sent even when the list is empty.
            session.SendPacket(new NewUsersComposer(newUsers));
        }
    }
}
