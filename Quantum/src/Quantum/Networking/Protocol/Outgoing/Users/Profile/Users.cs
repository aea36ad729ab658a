/*
 * Builds outgoing user profile packets, where each constructor picks a header, passes it to
 * ServerPacket and writes fields in a fixed order for the receiver to read back. The perk and look
 * packets write a count and then one fixed-shape record per item. Several classes declare no
 * members of their own.
 */
using System.Collections.Generic;
using Quantum.Game.Users;
using Quantum.Game.Users.Perks;

namespace Quantum.Networking.Protocol.Outgoing.Users.Profile
{
    class UserPerksComposer : ServerPacket
    {
        public UserPerksComposer(ICollection<UserPerk> perks) : base(ServerPacketHeader.UserPerkAllowancesMessageComposer)
        {
            base.WriteInteger(perks.Count); //Count
            foreach (UserPerk perk in perks)
            {
                base.WriteInteger(perk.Id); //Perk ID
                base.WriteInteger(perk.GetValue()); //Perm value
            }
        }
    }
    class UserFigureComposer : ServerPacket
    {
    }
    class UserLooksComposer : ServerPacket
    {
        public UserLooksComposer(ICollection<UserLook> looks) : base(ServerPacketHeader.UsersWithAchievementFigureMessageComposer)
        {
            base.WriteInteger(looks.Count);
            foreach (UserLook look in looks)
            {
                base.WriteInteger(look.Id);
                base.WriteString(look.Username);
                base.WriteString(look.Figure);
                base.WriteString(look.Gender);
                // CreatedAt is scaled by 1000 and truncated to int, so 1.5 becomes 1500 and 2.0004
                // becomes 2000.
                base.WriteInteger((int)(look.CreatedAt * 1000d));
                base.WriteString(look.Motto);
            }
        }
    }
    class UserEffectActivatedComposer : ServerPacket
    {
        public UserEffectActivatedComposer(ICollection<int> effectIds, bool enabled, bool permanent, bool activated, int duration, int remaining) : base(ServerPacketHeader.UserEffectActivatedMessageComposer)
        {
            // Effect ids go out back to back with no count written before them, and the flag and
            // timing fields follow directly after the last id.
            foreach (int effectId in effectIds)
            {
                base.WriteInteger(effectId);
            }
            base.WriteBoolean(false);
            base.WriteBoolean(permanent);
            base.WriteBoolean(activated);
            base.WriteInteger(duration);
            base.WriteInteger(remaining);
            base.WriteInteger(0);
        }
    }
    class UserPerkCountComposer : ServerPacket
    {
    }
    class UserStatusComposer : ServerPacket
    {
    }
}
