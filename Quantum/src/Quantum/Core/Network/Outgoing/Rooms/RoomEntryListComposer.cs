/*
 * Serializes room entries into one packet: the entry count followed by seven fields per entry,
 * alternating integer and string writes in a fixed order that the reader must consume identically.
 */
namespace Quantum.Core.Network.Outgoing.Rooms
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using Quantum.Core.Network.Outgoing;
    using Quantum.HabboHotel.Rooms;

    #endregion

    internal class RoomEntryListComposer : ServerPacket
    {
        #region Constructors

        public RoomEntryListComposer(ICollection<RoomEntry> Entries) : base(ServerPacketHeader.RoomEntryListComposer)
        {
            {
                // The count is written before the loop, so an empty collection yields a packet
                // holding just zero.
                WriteInteger(Entries.Count);

                foreach (var Entry in Entries)
                {
                    WriteInteger(Entry.GetId());
                    WriteString(Entry.GetName());
                    WriteString(Entry.GetLook());
                    WriteString(Entry.GetMotto());
                    WriteInteger(Entry.GetRank());
                    WriteString(Entry.GetGender());
                    WriteString(Entry.GetLastVisit());
                }
            }
        }

        #endregion
    }
}
