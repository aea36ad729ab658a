/*
 * Writes the navigator searches packet: the collection's count, then for each search its id
 * followed by its code, filter, query and localization strings, all read through getter methods.
 */
using Quantum.Communication.Packets.Outgoing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections;
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Navigator;
namespace Quantum.Communication.Packets.Outgoing.Navigator
{
    class NavigatorSearchesComposer : ServerPacket
    {
        public NavigatorSearchesComposer(ICollection<NavigatorSearch> e) : base(ServerPacketHeader.NavigatorSearchesMessageComposer)
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            // The count comes from e.Count, so an empty collection gives a packet that holds only
            // the integer 0.
            WriteInteger(e.Count);
            foreach (var o in e)
            {
                WriteInteger(o.GetId());
                WriteString(o.GetCode());
                WriteString(o.GetFilter());
                WriteString(o.GetQuery());
                WriteString(o.GetLocalization());
            }
        }
    }
}
