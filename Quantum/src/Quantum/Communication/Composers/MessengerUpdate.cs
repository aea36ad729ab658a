/*
 * Builds the messenger update packet: two fixed leading integers, an entry count, each update's
 * self-serialized data, and, for default-platform clients only, one synthesized entry per group.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Groups;
using Quantum.HabboHotel.Social;
using Quantum.HabboHotel.Users.Messenger;
using Quantum.Runtime;

namespace Quantum.Communication.Composers
{
    internal class MessengerUpdate : OutgoingPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessengerUpdate(GameClient session,
            ICollection<IPacketSerializable> updates, HabboMessenger messenger,
            ICollection<Group> groups)
            : base(OutgoingHeader.MessengerUpdate)
        {
            RuntimeGuard.Initialize();
            WriteInteger(1);
            WriteInteger(0);
            // The count must match the entries written below: with 2 updates and 3 groups it is 5
            // on the default platform and 2 on any other platform, where the group loop is
            // skipped.
            int count = updates.Count + (session.Connection.Platform != ClientPlatform.Default ? 0 : groups.Count);
            WriteInteger(count);

            foreach (IPacketSerializable update in updates)
            {
                update.Serialize(this, session);
            }

            // The same platform test as the count is used here, so the header and the body cannot
            // disagree.
            if (session.Connection.Platform == ClientPlatform.Default)
            {
                foreach (Group group in groups)
                {
                    // Group ids go out negated, so a group with id 12 is written as -12.
                    WriteInteger((group.GetId() * -1));
                    WriteString(group.GetName());
                    // The remaining writes fix the per-group layout, and the group name appears
                    // twice, at two separate positions.
                    WriteInteger(0);
                    WriteBoolean(true);
                    WriteBoolean(true);
                    WriteString(group.GetBadge());
                    WriteInteger(1);
                    WriteString(group.GetName());
                    WriteString("");
                    WriteString("");
                    WriteBoolean(true);
                    WriteBoolean(false);
                    WriteBoolean(false);
                    WriteShort(0);
                }
            }
        }
    }
}
