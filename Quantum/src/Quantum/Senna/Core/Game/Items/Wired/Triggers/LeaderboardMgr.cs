/*
 * Keeps an in-memory table of one room's wired leaderboard entries, keyed by user id and mirrored
 * in the wired_leaderboard database table. An entry is created with an expiry timestamp taken from
 * the time span of the room's first leaderboard item. Its points then build up in memory and are
 * flagged for saving. SaveAll writes the flagged points and then clears and releases the table,
 * while Check drops expired entries from memory and the database. Once the table is released,
 * lookups return null, SetPoints does nothing and Check returns early.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using Quantum.Core.Connection.Connections.Outgoing.Items;

namespace Quantum.Senna.Core.Game.Items.Wired.Triggers
{
    public class LeaderboardMgr
    {
        private readonly Room _room;
        /// <summary>
        /// Keyed by user id; becomes null after DisposeAll.
        /// </summary>
        ConcurrentDictionary<int, WiredLeaderboard> _leaderboard;

        public ICollection<WiredLeaderboard> GetLeaderboard()
        {
            // Returns a sorted copy, highest points first, so later changes to the dictionary
            // don't reorder it.
            return _leaderboard.Values.OrderByDescending(x => x.Points).ToList();
        }

        /// <summary>
        /// Maps a span code to seconds: 1 is one day, 2 is one week, 3 is 2628800 seconds (about
        /// 30.4 days), and anything else is zero.
        /// </summary>
        public Int32 GetTime(int Span) => Span switch
        {
            1 => 86400,
            2 => 604800,
            3 => 2628800,
            _ => 0,
        };

        public void SetPoints(RoomUser User, int Points)
        {
            if (User == null)
                return;

            WiredLeaderboard Item;

            // Only adds to an existing entry; if the user has none, the points are dropped,
            // because entries are created only by the other GetWiredLeaderboard overload.
            Item = GetWiredLeaderboard(User.GetClient().GetHabbo().GetId());
            if (Item == null)
                return;

            Item.Points += Points;           
            // The Save flag is what makes SaveAll write this entry.
            Item.Save = true;
            _room.GetItems().Updated();
        }

        public WiredLeaderboard GetWiredLeaderboard(RoomUser User, int Points)
        {
            if (User == null)
                return null;

            RoomItem Scoreboard = _room.GetItems().GetFirstItem(InteractionType.WiredLeaderboard);

            int Times = 0;
            // With no leaderboard item in the room, the span defaults to one day, so an entry
            // created at time t expires at t + 86400.
            if (Scoreboard == null)
                Times = GetTime(1);
            else
                Times = GetTime(Scoreboard.GetTimeSpan());

            WiredLeaderboard Item = new WiredLeaderboard(User.UserId, Points, Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp() + Times), false);

            // TryAdd keeps any entry already stored under this user id.
            _leaderboard.TryAdd(User.UserId, Item);
            Item.Save = true;
            _room.GetItems().Updated();

            using var dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor();

            // Only user, room and expiry are inserted; the points column is written later by
            // SaveAll's update.
            dbClient.SetQuery("INSERT INTO `wired_leaderboard` (user_id,room_id,timestamp) VALUES (@oid,@rid,@tim)");

            dbClient.AddParameter("oid", User.GetClient().GetHabbo().GetId());
            dbClient.AddParameter("tim", Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp() + Times));
            dbClient.AddParameter("rid", _room.RoomId);
            dbClient.RunQuery();

            return Item;
        }

        public bool RemoveLeaderboard(int Id)
        {
            try
            {
                // A missing id returns true without a database call; every path returns true,
                // including when the delete throws.
                if (!_leaderboard.TryRemove(Id, out WiredLeaderboard WiredLeaderboard))
                    return true;

                using (var dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    dbClient.SetQuery("DELETE FROM `wired_leaderboard` WHERE `user_id` = @uid AND `room_id` = @rid");
                    dbClient.AddParameter("uid", Id);
                    dbClient.AddParameter("rid", _room.RoomId);
                    dbClient.RunQuery();
                }
            }
            catch { }

            return true;
        }


        public WiredLeaderboard GetWiredLeaderboard(int Id)
        {
            if (_leaderboard != null)
            {
                if (_leaderboard.TryGetValue(Id, out WiredLeaderboard WiredLeaderboard))
                    return WiredLeaderboard;
            }

            return null;
        }

        public void SaveAll()
        {
            Exception failure = null;
            try
            {
                if (_leaderboard != null && _leaderboard.Count > 0)
                {
                    using (var dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                    {
                        foreach (var wired in _leaderboard.Values)
                        {
                            // Unflagged entries are skipped, so their database rows keep their
                            // last saved points.
                            if (!wired.Save)
                                continue;

                            try
                            {
                                dbClient.SetQuery("UPDATE `wired_leaderboard` SET `points` = @points WHERE `user_id` = @uid AND `room_id` = @rid LIMIT 1");
                                dbClient.AddParameter("points", wired.Points);
                                dbClient.AddParameter("uid", wired.Id);
                                dbClient.AddParameter("rid", _room.RoomId);
                                dbClient.RunQuery();
                            }
                            catch (Exception e)
                            {
                                // Only the first error is kept, and the loop goes on with the
                                // remaining entries.
                                failure ??= e;
                            }
                        }
                    }
                }

                // The table is cleared even if some updates failed; that first failure is then
                // rethrown as a DataException.
                DisposeAll();
            }
            catch { }

            if (failure != null)
                throw new DataException("Saving leaderboard points failed.", failure);
        }

        public void DisposeAll()
        {
            _leaderboard.Clear();
            _leaderboard = null;
            System.GC.SuppressFinalize(this);
        }

        public void Check()
        {
            if (_leaderboard == null)
                return;
      
            // Removes every entry whose expiry is already past; ConcurrentDictionary allows
            // removal while its values are being enumerated.
            foreach (WiredLeaderboard Item in _leaderboard.Values)
                if (Item.Date < QuantumEnvironment.GetUnixTimestamp())
                    RemoveLeaderboard(Item.Id);
        }
    }
}
