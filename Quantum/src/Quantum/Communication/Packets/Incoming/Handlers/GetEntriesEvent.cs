/*
 * Sends the user every entry definition and then the entries currently open to them, either
 * through the packet handler or by calling the static overload directly.
 */
namespace Quantum.Communication.Packets.Incoming.Handlers
{
    using System.Collections.Generic;
    using System.Linq;
    using Quantum.HabboHotel.GameClients;
    using Quantum.HabboHotel.Entries;
    using Quantum.Communication.Packets.Messages;
    using Quantum.HabboHotel.Entries.Definitions;
    using Quantum.Communication.Packets.Outgoing;
    using Quantum.Communication.Packets.Outgoing.Entries;
    using Quantum.HabboHotel.Users;

    class GetEntriesEvent : IPacketEvent
    {
        public void Parse(GameClient e, ClientPacket m)
        {
            Parse(e);
        }

        public static void Parse(GameClient e)
        {
            ICollection<EntryDefinition> m = QuantumEnvironment.GetGame()
                .GetEntryManager()
                .GetDefinitions();
            List<UserEntry> o = null;

            e.SendPacket(
                new EntryDefinitionsComposer(
                    m,
                    e.GetHabbo().GetId()));

            o = e.GetHabbo()
                .GetEntries();

            // Keeps entries that have no cooldown or whose cooldown ended strictly before now, so
            // one ending at the current second is still dropped.
            o = o
                .Where(x => x.GetCooldown() == null || x.GetCooldown().GetEndTimestamp() < QuantumEnvironment.GetUnixTimestamp())
                .ToList();

            ActiveEntry s = ((Habbo)e.GetHabbo())
                .GetActiveEntry();
            if (s != null)
            {
                // The active entry is appended only when it is not already in the list and has no
                // cooldown.
                if (!o.Contains(s) &&
                    s.GetCooldown() == null)
                {
                    o.Add(s);
                }
            }

            e.SendPacket(
                new UserEntriesComposer(
                    o));
        }
    }
}
