/*
 * Handles a client's request to mount or dismount a pet in the user's current room. Parse checks
 * the session's room, room user and target pet, then reads a pet id and a mount flag from the
 * packet. A true flag either unseats the pet's current rider (owner only) or mounts the user, and
 * a false flag dismounts. When the user is not next to the pet, Parse starts a walk and stores a
 * RideContext whose MountOnArrival calls MountHorse as the user's arrival action, so MountHorse
 * repeats every check itself. Riding is a two-way link: the pet's HorseId holds the rider's
 * virtual id and the rider's HorseId holds the pet's.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Quantum.Communication.Packets.Incoming;
using Quantum.HabboHotel;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Rooms.PathFinding;
using Quantum.HabboHotel.Users;
using Quantum.Utilities;

namespace Quantum.Custom.Pet
{
    /// <summary>
    /// Keeps no per-request fields; each Parse call builds its own RideContext, so a pending
    /// walk-then-mount keeps its own user, pet and room.
    /// </summary>
    internal class EvtPetOnDoubleclick : IPacketEvent
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            // Created before the checks so that TryGetRoom and TryGetPet can fill its fields
            // directly and the deferred mount can reuse them.
            RideContext context = new RideContext();
            context.Handler = this;

            if (!IsInRoom(GetHabbo(session)))
            {
                return;
            }

            if (!GetGame().GetRoomManager().TryGetRoom(session.GetHabbo().GetCurrentRoomId(), out context.Room))
            {
                return;
            }

            context.User = GetRoomUserManager(context.Room).GetRoomUserByHabbo(GetHabbo(session).GetId());
            if (context.User == null)
            {
                return;
            }

            // Read order follows the packet: the pet id integer comes before the mount flag.
            int petId = packet.PopInt();
            bool mount = PopBoolean(packet);

            if (!context.Room.GetRoomUserManager().TryGetPet(petId, out context.Pet))
            {
                return;
            }

            if (context.Pet.PetData == null)
            {
                return;
            }

            // A pet with AnyoneCanRide at 0 accepts only its owner; anyone else gets a chat line
            // from the pet and nothing changes, for mounting and dismounting alike.
            if (context.Pet.PetData.AnyoneCanRide == 0 && context.Pet.PetData.OwnerId != context.User.HabboId)
            {
                context.Pet.Chat("¿Y quién eres tú?", false, 0);
                return;
            }

            if (mount)
            {
                // A mount request on a pet that already has a rider acts as a forced unseat,
                // allowed only for the owner. The pet's link is cleared before the rider lookup
                // result is checked, so the pet is freed even when no rider is found.
                if (context.Pet.IsRiding())
                {
                    if (context.Pet.PetData.OwnerId != GetHabboId(GetHabbo(session)))
                    {
                        return;
                    }

                    RoomUser currentRider = GetRoomUserManager(context.Room).GetRoomUserByVirtualId(context.Pet.HorseId);
                    context.Pet.HorseId = 0;
                    context.Pet.ResetStatus = true;

                    if (currentRider == null)
                    {
                        return;
                    }

                    currentRider.HorseId = 0;
                    // The rider walks to a free square next to where they stand, and
                    // ApplyEffect(-1) removes the ride effect.
                    MoveTo(currentRider, GetGameMap(context.Room).GetAdjacentFreeSquare(currentRider.X, currentRider.Y));
                    currentRider.ApplyEffect(-1);
                    currentRider.UpdateNeeded = true;
                    return;
                }

                if (context.User.IsRiding())
                {
                    session.SendWhisper("Ya estás montando un caballo.", 1);
                    return;
                }

                // Energy of 2 or less refuses the ride, and the pet says a random entry from the
                // pet.tired locale list.
                if (context.Pet.PetData.Energy <= 2)
                {
                    string[] speech = GetGame().GetChatManager().GetPetLocale().GetValue("pet.tired");
                    context.Pet.Chat(speech[GetRandomNumber(0, speech.Length - 1)], false, 0);
                    return;
                }

                // Adjacent users mount at once. Otherwise the user walks to the pet and the mount
                // runs later through the RideContext captured here.
                if (Gamemap.TilesTouching(context.User.X, context.User.Y, context.Pet.X, context.Pet.Y))
                {
                    MountHorse(context.User, context.Pet, context.Room);
                    return;
                }

                WalkToUser(context.User, context.Pet);
                context.User.ArrivalAction = new Action(context.MountOnArrival);
                return;
            }

            // Dismounting is allowed for the owner, or for the user who is this pet's rider,
            // meaning the pet's HorseId equals the user's virtual id.
            if (context.Pet.PetData.OwnerId != GetHabbo(session).GetId() && context.Pet.HorseId != context.User.VirtualId)
            {
                return;
            }

            // When the owner dismounts, the rider found through the pet's HorseId may be another
            // user. With no rider found, only the pet side is reset.
            RoomUser rider = GetRoomUserManager(context.Room).GetRoomUserByVirtualId(context.Pet.HorseId);
            if (rider != null)
            {
                rider.HorseId = 0;
                rider.MoveTo(GetAdjacentFreeSquare(GetGameMap(context.Room), rider.X, rider.Y));
                rider.ApplyEffect(-1);
                rider.UpdateNeeded = true;
            }

            // Clearing HorseId and flagging a status reset returns the pet to an unridden state
            // for the next room update.
            context.Pet.HorseId = 0;
            context.Pet.ResetStatus = true;
            context.Pet.UpdateNeeded = true;
        }

        /// <summary>
        /// Seats the user on the pet. All conditions are checked again because this also runs after
        /// a walk, when the pet may have moved, gained a rider or be in another room. Any failed
        /// check returns without changing anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void MountHorse(RoomUser user, RoomUser pet, Room room)
        {
            if (user == null || pet == null || room == null)
            {
                return;
            }

            if (pet.RoomId != room.RoomId)
            {
                return;
            }

            if (pet.IsRiding())
            {
                return;
            }

            if (!TilesTouching(user.X, user.Y, pet.X, pet.Y))
            {
                return;
            }

            // Statuses and the pending path are cleared so the user's own walk does not continue
            // once seated.
            user.Statusses.Clear();
            if (user.Path.Count > 0)
            {
                ClearPath(user.Path);
            }

            // Both sides of the link are set before positioning.
            pet.HorseId = user.VirtualId;
            user.HorseId = pet.VirtualId;

            // A pet that is mid-step places the rider on the tile it is stepping to. For example,
            // a pet at (5,5) stepping to (6,5) with Z 0.0 puts the rider at (6,5) at height 1.0.
            int targetX = pet.SetStep ? pet.SetX : pet.X;
            int targetY = pet.SetStep ? pet.SetY : pet.Y;

            // A walking pet passes its goal to the rider and requests a path recalculation, so
            // both head for the same tile.
            if (pet.IsWalking)
            {
                user.GoalX = pet.GoalX;
                user.GoalY = pet.GoalY;
                user.PathRecalcNeeded = true;
            }

            // The map's record of the user's tile is moved from the current coordinate to the
            // target before SetPos places the user there.
            GetGameMap(room).UpdateUserMovement(user.GetCoordinate(), new Point(targetX, targetY), user);
            ApplyEffect(user, 77);
            SetPos(user, targetX, targetY, pet.Z + 1d);

            // Head and body both take the pet's body rotation, so the rider faces where the pet
            // faces.
            user.RotBody = pet.RotBody;
            user.RotHead = pet.RotBody;

            user.UpdateNeeded = true;
            pet.UpdateNeeded = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EvtPetOnDoubleclick()
        {
            RunInitializer();
        }

        /// <summary>
        /// The static wrappers from here on each forward a single call unchanged and add no checks
        /// of their own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Habbo GetHabbo(GameClient client)
        {
            return client.GetHabbo();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsInRoom(Habbo habbo)
        {
            return habbo.InRoom();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Game GetGame()
        {
            return QuantumEnvironment.GetGame();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RoomUserManager GetRoomUserManager(Room room)
        {
            return room.GetRoomUserManager();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PopBoolean(ClientPacket packet)
        {
            return packet.PopBoolean();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHabboId(Habbo habbo)
        {
            return habbo.GetId();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Gamemap GetGameMap(Room room)
        {
            return room.GetGameMap();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MoveTo(RoomUser user, Point target)
        {
            user.MoveTo(target);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRandomNumber(int min, int max)
        {
            return RandomNumber.GenerateRandom(min, max);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WalkToUser(RoomUser user, RoomUser target)
        {
            user.WalkToUser(target);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Point GetAdjacentFreeSquare(Gamemap map, int x, int y)
        {
            return map.GetAdjacentFreeSquare(x, y);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TilesTouching(int x1, int y1, int x2, int y2)
        {
            return Gamemap.TilesTouching(x1, y1, x2, y2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearPath(List<Vector2D> path)
        {
            path.Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyEffect(RoomUser user, int effectId)
        {
            user.ApplyEffect(effectId);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPos(RoomUser user, int x, int y, double z)
        {
            user.SetPos(x, y, z);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunInitializer()
        {
            CalculatorHash.CalculatorInvoke();
        }


        /// <summary>
        /// Holds the user, pet and room of one request so the mount can run after the user's walk
        /// ends, long after Parse has returned.
        /// </summary>
        private sealed class RideContext
        {
            /// <summary>
            /// Needed because MountOnArrival calls the instance method MountHorse.
            /// </summary>
            public EvtPetOnDoubleclick Handler;
            public RoomUser User;
            public RoomUser Pet;
            public Room Room;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public RideContext()
            {
                CalculatorHash.CalculatorInvoke();
            }

            /// <summary>
            /// Runs as the user's arrival action and passes the stored references to MountHorse,
            /// whose own checks decide whether the mount still happens.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void MountOnArrival()
            {
                Handler.MountHorse(User, Pet, Room);
            }
        }
    }
}
