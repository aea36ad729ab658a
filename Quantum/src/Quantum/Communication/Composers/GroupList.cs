/*
 * Builds the group-list packet by writing a fixed header block followed by a count and each
 * group's own serialized data.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Social;
using Quantum.Runtime;

namespace Quantum.Communication.Composers
{
    internal class GroupList : OutgoingPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupList(ICollection<IPacketSerializable> groups,
            GameClient session)
            : base(OutgoingHeader.GroupList)
        {
            // The guard runs before the first write, so every field lands in the buffer after it.
            RuntimeGuard.Initialize();
            // Write order is the wire layout: the settings value, 300, 800, 1, 1, then the label.
            WriteInteger(ServerSettings.GroupListType);
            WriteInteger(300);

            WriteInteger(800);
            WriteInteger(1);
            WriteInteger(1);
            WriteString("Grupos");

            // The count is written ahead of the items, and each group then writes its own fields
            // through Serialize with the session; an empty collection yields 0 and no item data.
            WriteInteger(groups.Count);
            foreach (IPacketSerializable group in groups)
            {
                group.Serialize(this, session);
            }
        }
    }
}
