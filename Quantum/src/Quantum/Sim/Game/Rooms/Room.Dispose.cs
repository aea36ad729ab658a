/*
 * Handles the end of a room's life and the full state sync a client gets on entry. A crash marks
 * the room, notifies and ejects its users, then asks the room manager to unload it. Dispose saves
 * AI, furniture, chatlog, room row and pets to the database, then clears and disposes the room's
 * collections and components. SendObjects pushes users, their per-user states, floor items in
 * chunks and wall items to one client. CheckMute and TryResetIdleTime answer per-user or idle
 * queries against the room's current state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quantum.Core;
using Quantum.Database.Interfaces;
using Quantum.SDK.Outgoing.Rooms;
using Quantum.SDK.Outgoing.Rooms.Action;
using Quantum.SDK.Outgoing.Rooms.Session;
using Quantum.SDK.Outgoing.Rooms.User;
using Quantum.Sim.Clients;
using Quantum.Sim.Items;

namespace Quantum.Sim.Game.Rooms
{
    public partial class Room
    {
        /// <summary>
        /// Runs at most once per room, because IsCrashed is set before any other work, so a second
        /// crash during cleanup returns at once. Users are notified and sent to the hotel view
        /// before the room manager unloads the room.
        /// </summary>
        private void OnRoomCrash(Exception e)
        {
            if (IsCrashed) return;
            IsCrashed = true;

            IO.Log(string.Concat(new object[]
            {
                "Room #",
                Id,
                " crashed with exception ",
                e.ToString()
            }));

            // A failure while walking the user list is logged rather than rethrown, so UnloadRoom
            // below is still reached.
            try
            {
                foreach (RoomUser p in _roomUserManager.GetRoomUsers())
                {
                    if (p != null && p.GetClient() != null)
                    {
                        p.GetClient().SendNotification("¡Eso no debió pasar!\nLa sala ha tenido un error fatal y se ha cerrado.\nCon el fin de evitar más errores, deberás reportar este error al equipo.");
                        // Each user's eviction has its own empty catch, so one failing client does
                        // not stop the rest from being notified.
                        try { GetEntryHandler().SendToHotelView(p.GetClient(), true, false); } catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                IO.Log("Crashed while OnRoomCrash: " + ex.ToString());
            }

            QuantumEnvironment.GetGame().GetRoomManager().UnloadRoom(this, true, true, null);
        }

        /// <summary>
        /// Checks in this order: a room-level mute with an expiry, then a hotel-wide mute, then a
        /// whole-room mute that users with rights bypass. If a room mute ran until 1000 and the
        /// time is now 1200, the entry is removed and the later checks decide.
        /// </summary>
        public bool CheckMute(GameClient e)
        {
            double mutedUntil;
            if (MutedUsers.TryGetValue(e.GetHabbo().Id, out mutedUntil))
            {
                if (mutedUntil > QuantumEnvironment.GetUnixTimestamp())
                {
                    return true;
                }
                MutedUsers.Remove(e.GetHabbo().Id);
            }
            if (e.GetHabbo().TimeMuted > 0d)
            {
                return true;
            }
            if (!RoomMuted)
            {
                return false;
            }
            return !CheckRights(e, false, true);
        }

        /// <summary>
        /// Sends all users first, then their dance, sleep, carry, effect and typing states, so
        /// those per-user packets refer to avatars the client already knows.
        /// </summary>
        public void SendObjects(GameClient e)
        {
            ICollection<RoomUser> users = _roomUserManager.GetUserList();
            e.SendPacket(new UsersComposer(users));
            e.SendMessage(new UserUpdateComposer(users));

            foreach (RoomUser user in users)
            {
                if (user == null) continue;

                // A bot's dance comes from its BotData. Pets get no dance packet at all.
                if (user.IsBot() && user.BotData.DanceId > 0)
                {
                    e.SendMessage(new DanceComposer(user, user.BotData.DanceId));
                }
                else if (!user.IsPet() && user.IsDancing)
                {
                    e.SendMessage(new DanceComposer(user, user.DanceId));
                }

                if (user.IsAsleep && !QuantumEnvironment.GetSettings().GetBool("roomuser_disableidle"))
                {
                    e.SendPacket(new SleepComposer(user, true));
                }

                if (user.CarryItemId > 0 && user.CarryTimer > 0)
                {
                    e.SendMessage(new CarryObjectComposer(user.VirtualId, user.CarryItemId));
                }

                if (user.GetCurrentEffect() > 0)
                {
                    e.SendPacket(new AvatarEffectComposer(user.VirtualId, user.GetCurrentEffect()));
                }

                if (user.IsTyping)
                {
                    e.SendPacket(new UserTypingComposer(user.VirtualId, true));
                }
            }

            e.Flush();

            // Floor items are sorted by GetItemLoadOrder and sent 200 per packet. 450 items go out
            // as packets of 200, 200 and 50.
            IEnumerable<Item> floorItems = _roomItemHandling.GetFloorItemsFor(e).OrderBy<Item, int>(GetItemLoadOrder);
            int sent = 0;
            while (sent < floorItems.Count())
            {
                IEnumerable<Item> chunk = floorItems.Skip(sent).Take(200);
                sent += chunk.Count();
                e.SendPacket(new ObjectsComposer(chunk.ToArray(), this));
            }

            e.Flush();
            e.SendPacket(new ItemsComposer(_roomItemHandling.GetWallItems(), this));
        }

        /// <summary>
        /// Returns false without touching IdleTime once the room is disposed or has no user
        /// manager, so the caller can tell that the reset did not happen.
        /// </summary>
        public bool TryResetIdleTime()
        {
            if (IsDisposed) return false;
            if (_roomUserManager == null) return false;
            IdleTime = 0;
            return true;
        }

        /// <summary>
        /// The close packet goes out even when the room is already disposed. Everything after the
        /// IsDisposed check runs only once. The database client is disposed here only when this
        /// method created it. A client passed in stays owned by the caller.
        /// </summary>
        public void Dispose(bool sendCloseComposer, IQueryAdapter dbClient)
        {
            if (sendCloseComposer)
            {
                SendPacket(new CloseConnectionComposer(), false);
            }

            if (IsDisposed) return;
            IsDisposed = true;

            bool externalClient = false;
            if (dbClient == null)
            {
                dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor();
            }
            else
            {
                externalClient = true;
            }

            _processTimer?.Stop();

            // Waits, up to ProcessTaskTimeout, for a running process cycle to finish before
            // saving, so state is not written while that cycle may still be changing it.
            if (_processTask != null && !_processTask.IsCompleted)
            {
                _processTask.Wait(RoomSettings.ProcessTaskTimeout);
            }

            SaveAI();
            GetRoomItemHandler().SaveFurniture(dbClient);
            GetRoomChatlog().Save();

            // Any exception in the database writes or the user cleanup is logged, and the rest of
            // the teardown below still runs.
            try
            {
                dbClient.RunQuery(string.Concat(new object[]
                {
                    "UPDATE `rooms` SET `users_now` = '0',`diagonal_enabled` = '",
                    Convert.ToInt32(DiagonalEnabled),
                    "',`roller_speed` = '",
                    RollerSpeed,
                    "',`hide_wired` = '",
                    QuantumEnvironment.BoolToEnum(HideWired),
                    "' WHERE `id` = '",
                    Id,
                    "' LIMIT 1"
                }));
                _roomUserManager.UpdatePets();
                SaveRoomData(dbClient);
                _roomUserManager?.Dispose();

                if (_userMatrix != null)
                {
                    foreach (List<RoomUser> list in _userMatrix.Values)
                    {
                        list.Clear();
                    }
                    _userMatrix.Clear();
                }
            }
            catch (Exception ex)
            {
                IO.Log(string.Concat(new object[]
                {
                    "Fatal crash while disposing roomID ",
                    Id,
                    " ",
                    ex.ToString()
                }));
            }

            // The room manager's user count is zeroed as well, to match the users_now value
            // written above.
            UsersNow = 0;
            QuantumEnvironment.GetGame().GetRoomManager().UpdateUsersNow(RoomId, 0);
            _bans.Clear();
            _usersWithRights.Clear();
            MutedUsers.Clear();
            _pendingMessages.Clear();

            // These fields are nulled after the collections are cleared, so later code on this
            // room sees null rather than stale data.
            _processCancellation = null;
            _processTask = null;
            _pendingMessages = null;
            _userMatrix = null;

            var gameItemHandler = _gameItemHandler;
            if (gameItemHandler != null)
            {
                gameItemHandler.Dispose();
            }

            _filterComponent.Cleanup();
            _wiredComponent.Cleanup();

            if (_gameManager != null) _gameManager.Dispose();
            if (_freeze != null) _freeze.Dispose();
            if (_banzai != null) _banzai.Dispose();
            if (_soccer != null) _soccer.Dispose();
            if (_gameMap != null) _gameMap.Dispose();
            _traxManager?.Dispose();
            if (_roomItemHandling != null) _roomItemHandling.Dispose();

            if (ActiveTrades.Count > 0)
            {
                ActiveTrades.Clear();
            }

            // Only a client obtained from the database manager above is disposed here.
            if (externalClient) return;
            dbClient.Dispose();
        }
    }
}
