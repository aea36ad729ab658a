using System.Collections.Generic;
using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;

namespace Outgoing.Users
{
    /// <summary>
    /// The room's new users (declared nowhere; written from its caller, the usernew command, which
    /// sends the users of the room whose accounts are less than a day old): their count, then each
    /// one's id and name.
    /// </summary>
    public class NewUsersComposer : ServerPacket
    {
        public NewUsersComposer(List<Habbo> users) : base(ServerPacketHeader.NewUsersComposer)
        {
            WriteInteger(users.Count);
            foreach (Habbo user in users)
            {
                WriteInteger(user.GetId());
                WriteString(user.NEOOMLAKMKOKJOPILNINHLGBNHFNCMOHIIAL());
            }
        }
    }
}
