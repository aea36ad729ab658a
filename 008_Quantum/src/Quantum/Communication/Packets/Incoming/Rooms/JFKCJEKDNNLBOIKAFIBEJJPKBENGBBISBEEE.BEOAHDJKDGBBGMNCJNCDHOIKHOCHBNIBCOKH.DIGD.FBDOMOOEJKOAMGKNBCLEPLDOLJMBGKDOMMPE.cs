using System;
using System.Runtime.CompilerServices;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Rooms;
using Quantum.Utilities;

namespace Quantum.Communication.Packets.Incoming.Rooms
{
    internal class UnmuteUserEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            int userId = Packet.PopInt();
            // Second int is read to consume the field but its value is not used.
            Packet.PopInt();

            Room room = Session.GetHabbo().GetCurrentRoom();
            if (room == null)
                return;

            if (!room.CheckRights(Session) && !Session.GetHabbo().GetPermissions().HasRight("ambassador"))
                return;

            // The mute is cleared by user id in the database, but the live mute is only cleared
            // for a user currently present in this room; an absent user returns here before any
            // update.
            RoomUser target = room.GetRoomUserManager().GetRoomUserByHabbo(QuantumEnvironment.GetUsernameById(userId));
            if (target == null)
                return;

            // Staff holding mod_tool cannot be unmuted this way, even by the room owner.
            if (target.GetClient().GetHabbo().GetPermissions().HasRight("mod_tool"))
                return;

            IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor();
            try
            {
                ((IRegularQueryAdapter)dbClient).RunQuery("UPDATE `users` SET `time_muted` = '0' WHERE `id` = '" + userId + "' LIMIT 1");
            }
            finally
            {
                if (dbClient != null)
                    ((IDisposable)dbClient).Dispose();
            }

            // Resets the in-memory mute so the change applies now, not only after the next load
            // from the database.
            target.GetClient().GetHabbo().SetTimeMuted(0d);

            Session.SendWhisper("Acción realizada correctamente", 1);
            target.GetClient().SendWhisper("Un embajador te ha desmuteado", 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnmuteUserEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
        }
    }

    internal partial class GiveHandItemToPetEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient Session, ClientPacket Packet)
        {
            if (Session == null)
                return;

            if (Session.GetHabbo() == null)
                return;

            if (!Session.GetHabbo().InRoom())
                return;

            Room room = null;
            if (!QuantumEnvironment.GetGame().GetRoomManager().TryGetRoom(Session.GetHabbo().GetCurrentRoomId(), out room))
                return;

            RoomUser user = room.GetRoomUserManager().GetRoomUserByHabbo(Session.GetHabbo().GetId());
            if (user == null)
                return;

            RoomUser pet = null;
            if (!room.GetRoomUserManager().TryGetPet(Packet.PopInt(), out pet))
                return;

            // Pet must be within two tiles on both axes; mod_tool holders skip the distance check.
            if (!(Math.Abs(user.X - pet.X) < 3 && Math.Abs(user.Y - pet.Y) < 3))
            {
                if (!Session.GetHabbo().GetPermissions().HasRight("mod_tool"))
                    return;
            }

            if (user.CarryItemId <= 0)
                return;

            // An item whose carry timer has run out counts as no longer carried.
            if (user.CarryTimer <= 0)
                return;

            // Only the owner's pet accepts, and only while not exhausted; any other case falls
            // through to a refusal.
            if (pet.PetData.OwnerId == user.GetClient().GetHabbo().GetId() && !pet.PetData.IsExhausted())
            {
                // Carrying item 0 clears the hand, so the item is consumed.
                user.CarryItem(0);

                string[] speech = QuantumEnvironment.GetGame().GetChatManager().GetPetLocale().GetValue("pet.givehanditem");
                // Upper bound is Length - 1 so the index stays within the locale array.
                string sentence = speech[RandomNumber.GenerateRandom(0, speech.Length - 1)];
                pet.Chat(sentence, false, 0);

                pet.PetData.AddExperience(5);
                pet.PetData.PetEnergy(true, 7);
                return;
            }

            string[] refusals = QuantumEnvironment.GetGame().GetChatManager().GetPetLocale().GetValue("pet.refusehanditem");
            string refusal = refusals[RandomNumber.GenerateRandom(0, refusals.Length - 1)];
            pet.Chat(refusal, false, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GiveHandItemToPetEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            RegisterInstance(this);
        }
    }
}
