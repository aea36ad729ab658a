/*
 * Runs a room bot one timer tick at a time: it speaks at random, wanders or teleports around the
 * room, and after every fifth teleport it drops a temporary item at the spot where the last
 * teleport began, if more than four players are present. Each OnTimerTick call runs the speech,
 * pending-teleport and gift steps. The walking step runs only when the action countdown reaches
 * zero, and it then resets that countdown to 20 to 29 ticks. The "teleport" walking mode only arms
 * a teleport, which finishes two ticks later, so the fields carry that state between ticks. The
 * room-entry, leave and chat hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Quantum.PlusEnvironment.Game.GameClients;
using Quantum.PlusEnvironment.Game.Items;
using Quantum.PlusEnvironment.Game.Rooms.AI;
using Quantum.PlusEnvironment.Game.Rooms.AI.Speech;
using Quantum.PlusEnvironment.Game.Rooms.PathFinding;
using Quantum.PlusEnvironment.Messages.Outgoing.Rooms.Avatar;

namespace Quantum.PlusEnvironment.Game.Rooms.GenericActions
{
    public class BunnyBot : BotAI
    {
        /// <summary>
        /// Not assigned anywhere in this class, so it keeps its default of zero when it is mixed
        /// into the action-timer seed.
        /// </summary>
        private int _virtualId;
        private int _actionTimer;
        private int _speechTimer;
        private int _teleportDelay;
        /// <summary>
        /// Used as a flag: 1 means a teleport is armed and waiting for _teleportDelay to run out,
        /// and 0 means none is waiting.
        /// </summary>
        private int _teleportPending;
        /// <summary>
        /// Counts finished teleports; the gift step resets it once it passes 4.
        /// </summary>
        private int _teleportCount;
        /// <summary>
        /// The bot's square when the last teleport was armed, which is where the gift item is
        /// placed.
        /// </summary>
        private int _giftX;
        private int _giftY;

        public override void OnSelfEnterRoom()
        {
        }

        public override void OnSelfLeaveRoom(bool kicked)
        {
        }

        public override void OnUserEnterRoom(RoomUser user)
        {
        }

        public override void OnUserLeaveRoom(GameClient client)
        {
        }

        public override void OnUserSay(RoomUser user, string message)
        {
        }

        public override void OnUserShout(RoomUser user, string message)
        {
        }

        public override void OnTimerTick()
        {
            // Returns before any timer changes, so every countdown stays frozen while the bot has
            // no data.
            if (GetBotData() == null)
            {
                return;
            }

            // Speech counts down on every tick, including ticks where the action timer later
            // returns early.
            if (_speechTimer <= 0)
            {
                if (GetBotData().RandomSpeech.Count > 0)
                {
                    // When random chat is off, nothing is said, but the rest of the tick still runs
                    // and the speech timer is still reset.
                    if (GetBotData().AutomaticChat)
                    {
                        RandomSpeech speech = GetBotData().GetRandomSpeech();
                        string message = QuantumEnvironment.GetGame().GetChatManager().GetFilter().CheckMessage(speech.Message);
                        GetRoomUser().Chat(message, false, GetBotData().GetChatBubble());
                    }
                }

                _speechTimer = GetBotData().SpeakingInterval;
            }
            else
            {
                _speechTimer--;
            }

            // This check runs before the action-timer gate. With _teleportDelay set to 1 when
            // armed, the next tick lowers it to 0 and the tick after that does the teleport.
            if (_teleportPending == 1 && _teleportDelay <= 0)
            {
                Random random = new Random();
                GetRoomUser().ApplyEffect(0);

                Point destination;
                // Next(1, 3) returns 1 or 2, so about half of the teleports go next to a user and
                // play an action, and the rest land on a random square.
                if (random.Next(1, 3) == 2)
                {
                    if (GetRoom().GetRoomUserManager().PlayerCount > 0)
                    {
                        List<RoomUser> users = GetRoom().GetRoomUserManager().GetRoomUsers();
                        RoomUser user = users[random.Next(0, users.Count)];
                        destination = user.GetSquareInFront();
                        // Turns the bot from the square in front of the chosen user toward that
                        // user, so they face each other after the move.
                        GetRoomUser().SetRot(Rotation.Calculate(destination.X, destination.Y, user.X, user.Y), false, true);
                    }
                    else
                    {
                        destination = GetRoom().GetGameMap().GetRandomWalkableSquare(true);
                    }

                    GetRoom().SendPacket(new ActionComposer(GetRoomUser(), random.Next(1, 6)), false);
                }
                else
                {
                    destination = GetRoom().GetGameMap().GetRandomWalkableSquare(false);
                }

                // Clears the flag before moving. If the destination is not walkable, the bot stays
                // where it is, but the attempt still counts toward the gift.
                _teleportPending = 0;
                GetRoomUser().TeleportEnabled = true;

                if (GetRoom().GetGameMap().CanWalk(destination.X, destination.Y, false))
                {
                    GetRoomUser().MoveTo(destination.X, destination.Y);
                }

                _teleportCount++;
            }
            else if (_teleportPending == 1)
            {
                _teleportDelay--;
            }

            // Runs on the same tick as the fifth completed teleport, because the counter is
            // incremented just above.
            if (_teleportCount > 4)
            {
                _teleportCount = 0;

                if (GetRoom().GetRoomUserManager().PlayerCount > 4)
                {
                    // int.Parse throws if the setting value is not an integer.
                    int baseId = int.Parse(QuantumEnvironment.GetSettingsManager().TryGetValue("npc_bunny_itembaseid"));
                    // The gift is announced only when the item was actually created, that is, when
                    // the handler returns a non-null item.
                    if (GetRoom().GetRoomItemHandler().AddTemporaryItem(baseId, _giftX, _giftY, 0, true, false, "0") != null)
                    {
                        GetRoomUser().Chat("¡Ahí va un regalo! ¡Sólo uno se lo lleva!", false, GetBotData().GetChatBubble());
                    }
                }
                else
                {
                    GetRoomUser().Chat("Me gustaria daros regalos, pero... ¡No hay muchos visitantes en la sala!", false, GetBotData().GetChatBubble());
                }
            }

            // Only the walking logic waits on this countdown. Speech and teleports keep running
            // while it counts down.
            if (_actionTimer > 0)
            {
                _actionTimer--;
                return;
            }

            switch (GetBotData().WalkingMode.ToLower())
            {
                case "stand":
                    break;

                case "freeroam":
                    if (GetBotData().IsForcedMovement())
                    {
                        if (GetRoomUser().GetCoordinate() == GetBotData().GetTargetCoordinate())
                        {
                            GetBotData().SetForcedMovement(false);
                            GetBotData().SetTargetCoordinate(new Point());
                            GetRoomUser().MoveTo(GetBotData().GetTargetCoordinate().X, GetBotData().GetTargetCoordinate().Y);
                        }
                    }
                    else if (GetBotData().GetForcedUserTargetMovement() > 0)
                    {
                        RoomUser target = GetRoom().GetRoomUserManager().GetRoomUserByHabbo(GetBotData().GetForcedUserTargetMovement());
                        if (target == null)
                        {
                            GetBotData().SetForcedUserTargetMovement(0);
                            GetRoomUser().ClearMovement();
                        }
                        else
                        {
                            // Aims for the square beside the followed user in the direction of
                            // their body rotation. For example, a user at (5,5) with RotBody 2
                            // gives (6,5). Diagonal rotations (odd values) leave the user's own
                            // square.
                            Point square = new Point(target.X, target.Y);

                            if (target.RotBody == 0)
                            {
                                square.Y--;
                            }
                            else if (target.RotBody == 2)
                            {
                                square.X++;
                            }
                            else if (target.RotBody == 4)
                            {
                                square.Y++;
                            }
                            else if (target.RotBody == 6)
                            {
                                square.X--;
                            }

                            GetRoomUser().MoveTo(square);
                        }
                    }
                    else if (GetBotData().GetTargetUser() == 0)
                    {
                        Point next = GetRoom().GetGameMap().GetRandomWalkableSquare(false);
                        GetRoomUser().MoveTo(next.X, next.Y);
                    }
                    break;

                case "teleport":
                    // Arms a new teleport only while at most two gift items lie on the floor,
                    // which caps how many gifts can build up.
                    if (GetRoom().GetRoomItemHandler().GetFloorItems().Where(item => item.GetBaseItem().InteractionType == InteractionType.GIFT).ToList().Count <= 2)
                    {
                        _giftX = GetRoomUser().X;
                        _giftY = GetRoomUser().Y;
                        GetRoomUser().ApplyEffect(108);
                        _teleportPending = 1;
                        // Arms the teleport; the move itself happens two ticks later in the
                        // pending-teleport block above.
                        _teleportDelay = 1;
                    }
                    break;
            }

            // Next(20, 30) returns 20 to 29, which is the number of ticks until the walking logic
            // runs again.
            _actionTimer = new Random(DateTime.Now.Millisecond + _virtualId ^ 2).Next(20, 30);
        }
    }
}
