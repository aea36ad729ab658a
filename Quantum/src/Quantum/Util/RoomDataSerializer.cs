/*
 * Writes a room's summary into a server message as a fixed sequence of ints and strings, so the
 * reader must consume fields in exactly this order. After the fixed fields and tag list comes a
 * bitmask announcing which optional blocks follow, then those blocks in ascending bit order. The
 * state is converted through RoomStates.ToCode, and the public-room lookup goes through the
 * navigator manager.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Quantum.Util
{
    internal static class RoomDataSerializer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Serialize(ServerMessage message, Room room, RoomPromotion promotion)
        {
            message.AppendInt(room.Id);
            message.AppendString(room.Name);
            message.AppendInt(room.OwnerId);
            message.AppendString(room.OwnerName);
            message.AppendInt(RoomStates.ToCode(room.GetState()));
            message.AppendInt(room.UserCount);
            message.AppendInt(room.UsersMax);
            message.AppendString(room.Description);
            message.AppendInt(room.TradeMode);
            message.AppendInt(room.Score);
            message.AppendInt(1);
            message.AppendInt(room.Category);
            // The count precedes the tag strings so the reader knows how many strings to read.
            message.AppendInt(room.Tags.Count);

            foreach (string tag in room.Tags)
            {
                message.AppendString(tag);
            }

            // Bits are 1 for public room, 2 for guild, 4 for promotion, 8 for private type and 16
            // for pets allowed; a guild room allowing pets gives 2 + 16 = 18. Bits 8 and 16 add no
            // data.
            int flags = 0;
            if (room.GetGuild() != null) flags += 2;
            if (room.GetPromotion() != null) flags += 4;
            if (room.RoomType == "private") flags += 8;
            if (room.AllowPets == 1) flags += 16;

            PublicRoom publicRoom = null;
            if (((Game)Emulator.GetGame()).GetNavigatorManager().TryGetPublicRoom(room.Id, out publicRoom))
            {
                flags++;
            }
            message.AppendInt(flags);

            // The image, guild and promotion blocks are appended in the order of their bits 1, 2
            // and 4.
            if (publicRoom != null)
            {
                message.AppendString(publicRoom.GetImage());
            }

            if (room.GetGuild() != null)
            {
                message.AppendInt(room.GetGuild().GetId());
                message.AppendString(room.GetGuild().GetName());
                message.AppendString(room.GetGuild().GetBadge());
            }

            if (room.GetPromotion() != null)
            {
                message.AppendString(promotion.GetName());
                message.AppendString(promotion.GetDescription());
                message.AppendInt(promotion.GetMinutesLeft());
            }
        }
    }
}
