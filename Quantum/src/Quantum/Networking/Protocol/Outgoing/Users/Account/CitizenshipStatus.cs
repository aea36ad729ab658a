/*
 * Serializes citizenship levels into one outgoing packet, writing a fixed tag string and then, for
 * each level, its number, its tasks, its rewards and its unlocked perks in that order. Every list
 * is preceded by its count so the receiver knows how many entries follow. A second ServerPacket
 * subclass declares no members.
 */
using System.Collections.Generic;
using System.Linq;
using Quantum.Game.Users.Citizenship;
namespace Quantum.Networking.Protocol.Outgoing.Users.Account
{
    class CitizenshipStatusComposer : ServerPacket
    {
        public CitizenshipStatusComposer(ICollection<CitizenshipLevel> levels, string type) : base(ServerPacketHeader.HabboClubCitizenshipStatusMessageComposer)
        {
            base.WriteString("citizenship");
            base.WriteInteger(levels.Count);
            foreach (CitizenshipLevel level in levels.ToList())
            {
                base.WriteInteger(level.GetLevel());
                base.WriteInteger(0);
                // Example: a level with two tasks writes 2 here, then six fields per task, twelve
                // in all.
                base.WriteInteger(level.GetTasks().Count);
                foreach(CitizenshipTask task in level.GetTasks())
                {
                    base.WriteInteger(0);
                    base.WriteInteger(0);
                    base.WriteString(task.GetName());
                    base.WriteInteger(0);
                    base.WriteInteger(0);
                    base.WriteInteger(task.GetProgress());
                }
                base.WriteInteger(level.GetRewards().Count);
                foreach(string reward in level.GetRewards().ToList())
                {
                    base.WriteString(reward);
                }
                base.WriteInteger(level.GetUnlockedPerks().Count);
                foreach (string perk in level.GetUnlockedPerks().ToList())
                {
                    base.WriteString(perk);
                    base.WriteInteger(0);
                }
            }
        }
    }
    class CitizenshipNotificationComposer : ServerPacket
    {
    }
}
