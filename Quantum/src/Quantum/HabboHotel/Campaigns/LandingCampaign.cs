/*
 * Keeps a landing-page campaign's participants and scores, loads them and its rewards from
 * database tables keyed by the campaign Name, and hands out rewards by rank. Tournament campaigns
 * add to scores through OnProgress when a quest event matches the campaign's progress type, goal
 * and data. Other types record a single vote of 1 or 2 per user and report completion as the
 * balance between the two vote counts. GiveRewards ranks players by descending score and matches
 * each rank against every reward's position range.
 */
using Quantum.Communication.Packets.Outgoing.Inventory.Furni;
using Quantum.Database.Interfaces;
using Quantum.HabboHotel.Campaigns.Rewards;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Items.Unseen;
using Quantum.HabboHotel.Quests;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace Quantum.HabboHotel.Campaigns
{
    public class LandingCampaign : CampaignBase
    {
        /// <summary>
        /// Shared by every method here; most readers and AddPlayer take a lock on this list before
        /// using it.
        /// </summary>
        public List<CampaignPlayer> Players = new List<CampaignPlayer>();
        public List<CampaignReward> Rewards = new List<CampaignReward>();
        public readonly CampaignType Type;
        public readonly QuestType ProgressType;
        public readonly int ProgressGoal;
        public readonly string ProgressData;
        public readonly bool IsClosed;
        public readonly int TargetScore;
        public readonly bool IsHidden;
        /// <summary>
        /// Rows are matched on the campaign Name, and save is false so loading writes nothing back.
        /// </summary>
        public void LoadPlayers()
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `server_landing_campaign_users` WHERE id = @id");
                dbClient.AddParameter("id", this.Name);
                using (DataTable table = dbClient.GetTable())
                {
                    foreach (DataRow dataRow in table.Rows)
                    {
                        AddPlayer(Convert.ToInt32(dataRow["userid"]), Convert.ToInt32(dataRow["score"]), false);
                    }
                }
            }
        }
        /// <summary>
        /// Clearing first makes a reload replace the reward list instead of appending to it.
        /// </summary>
        public void LoadRewards()
        {
            Rewards.Clear();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `server_landing_campaign_rewards` WHERE campaign = @cmp");
                dbClient.AddParameter("cmp", this.Name);
                using (DataTable table = dbClient.GetTable())
                {
                    foreach (DataRow dataRow in table.Rows)
                    {
                        Rewards.Add(new CampaignReward(Convert.ToInt32(dataRow["id"]), this.Name, dataRow["rewardtype"].ToString(), dataRow["rewarddata"].ToString(), dataRow["extradata"].ToString(), Convert.ToInt32(dataRow["minpos"]), Convert.ToInt32(dataRow["maxpos"])));
                    }
                }
            }
        }
        public int TotalScore
        {
            get
            {
                lock (this.Players)
                {
                    return this.Players.Sum(player => player.GetScore());
                }
            }
        }
        public int CountPlayersWithScore(int score)
        {
            lock (this.Players)
            {
                return this.Players.Count(player => player.GetScore() == score);
            }
        }
        /// <summary>
        /// Tournament: TotalScore 50 with TargetScore 100 gives 0.5 * 3 = 1.5. Votes: 10 players
        /// with 6 ones and 4 twos give 1.8 - 1.2 = 0.6, and more twos than ones gives a negative
        /// value.
        /// </summary>
        private double Completion
        {
            get
            {
                if (this.Type == CampaignType.TOURNAMENT)
                {
                    return (double)TotalScore / TargetScore * 3;
                }

                int playersInMyTeam = Players.Count;

                // With fewer than three players the vote balance is reported as zero.
                if (playersInMyTeam < 3)
                {
                    return 0;
                }

                return (double)CountPlayersWithScore(1) / playersInMyTeam * 3 - ((double)CountPlayersWithScore(2) / playersInMyTeam * 3);
            }
        }
        public int CompletionPercent
        {
            get
            {
                // Rounds toward negative infinity, so 1.5 gives 1 and -0.6 gives -1.
                return (int)Math.Floor(Completion);
            }
        }
        public int CompletionDecimals
        {
            get
            {
                // Takes the fractional part as hundredths, so 1.5 gives 50 and -0.6 gives 60
                // through Abs. Convert.ToInt32 rounds, so 0.6 % 1 * 100, which comes out as
                // 59.99..., still gives 60.
                return Convert.ToInt32(Math.Abs(Completion % 1 * 100));
            }
        }
        ///<summary>
        ///Gets player by Habbo ID.
        ///<param name="userId">ID of the Habbo you want to get.</param>
        ///</summary>
        public CampaignPlayer GetPlayer(int userId, out int position)
        {
            // Position is the 1-based rank in descending score order, and tied players keep their
            // list order because OrderByDescending is stable. An unknown user leaves position at 0
            // and returns null.
            lock (this.Players)
            {
                position = 0;
                foreach (var player in this.Players.OrderByDescending(x => x.GetScore()))
                {
                    ++position;
                    if (player.UserId == userId) { 
                    return player;
                    }
                }
                position = 0;
                return null;
            }
        }
        public List<CampaignPlayer> GetPlayers()
        {
            lock (this.Players)
            {
                // Returns a sorted copy, so callers can iterate it without holding the lock.
                return this.Players.OrderByDescending(x => x.GetScore()).ToList();
            }
        }
        public bool HasPlayer(int userId)
        {
            // Runs the full sorted scan from GetPlayer just to test membership.
            return this.GetPlayer(userId, out _) != null;
        }
        public void Vote(int userId, int vote)
        {
            // Any vote other than 1 or 2 is ignored.
            if(vote == 1 || vote == 2)
            {
                UpdateScore(userId, vote);
                return;
            }
        }
        public void UpdateScore(int userId, int score)
        {
            var player = this.GetPlayer(userId, out _);
            // A first-time user is added and saved with this score whatever IsClosed or Type is.
            if (player == null)
            {
                AddPlayer(userId, score, true);
                return;
            }
            // Existing players only gain score in open tournaments, so a vote campaign keeps each
            // user's first vote.
            if(this.IsClosed || this.Type != CampaignType.TOURNAMENT)
            {
                return;
            }
            player.AddScore(score);
        }
        /// <summary>
        /// Does not check for an existing entry; save true also inserts a database row with the
        /// starting score.
        /// </summary>
        public void AddPlayer(int userId, int score, bool save)
        {
            lock (this.Players)
            {
                this.Players.Add(new CampaignPlayer(userId, score, this.Name));
            }
            if (save) {
                using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    dbClient.SetQuery("INSERT INTO server_landing_campaign_users (id, userid, score) VALUES (@id, @userid, @score)");
                    dbClient.AddParameter("id", this.Name);
                    dbClient.AddParameter("userid", userId);
                    dbClient.AddParameter("score", score);
                    dbClient.RunQuery();
                }
            }
        }
        public void OnProgress(int userId, QuestType type, int value, string data, int amount = 1)
        {
            if (this.Type != CampaignType.TOURNAMENT)
            {
                return;
            }
            // For BB events the score increase is the event value, not amount.
            if (type == QuestType.BB)
            {
                amount = value;
            }
            int progress = 0;
            if(this.ProgressType != type)
            {
                return;
            }
            // QuestHelper.Matches compares the event against the campaign's goal and data before
            // any score is added.
            if (QuestHelper.Matches(type, this.ProgressGoal, this.ProgressData, value, data, ref progress))
            {
                this.UpdateScore(userId, amount);
            }
        }
        public void GiveRewards()
        {
            // Positions follow the order from GetPlayers: 1 for the highest score, then one more
            // for each following player.
            var position = 1;
            foreach (var player in this.GetPlayers())
            {
                foreach (var reward in this.Rewards)
                {
                    // A reward applies when the rank falls in its range. Outside tournaments it
                    // also applies when the player's score, which is the vote, equals MinPosition,
                    // so a reward with MinPosition 1 goes to everyone who voted 1.
                    if (
                        (
                            position >= reward.MinPosition &&
                            position <= reward.MaxPosition
                        ) ||
                        (
                            this.Type != CampaignType.TOURNAMENT &&
                            player.GetScore() == reward.MinPosition
                        )
                    ) {
                        if (player.GetHabbo() == null)
                        {
                            // Leaves only this player's reward loop, so their remaining rewards
                            // are skipped while the position count still advances.
                            break;
                        }
                        GameClient client = player.GetHabbo().GetClient();
                        switch (reward.RewardType)
                        {
                            case RewardType.FURNI:
                                {
                                    // reward.Data is parsed as a base item id, and int.Parse
                                    // throws if it is not numeric. The item is created even when
                                    // the user has no client.
                                    Item item = ItemFactory.CreateSingleItem(int.Parse(reward.Data), 0, player.UserId, reward.FormatExtraData(player.GetHabbo().GetUsername(), position));
                                    // Only an online client gets the inventory add, the furni
                                    // packet and the unseen-item mark.
                                    if (client != null)
                                    {
                                        client.GetHabbo()?.GetInventoryComponent().TryAddItem(item);
                                        client.SendPacket(new FurniListAddComposer(item));
                                        QuantumEnvironment.GetGame().GetUnseenItemsManager().AddUnseenItems(client.GetHabbo().GetId(), UnseenItemsType.Furni, new int[] { item.Id });
                                    }
                                    break;
                                }

                            case RewardType.BADGE:
                                if (client != null)
                                {
                                    client.GetHabbo()?.GetBadgeComponent()?.GiveBadge(reward.Data, true, player.GetHabbo().GetClient(), true);
                                }
                                else
                                {
                                    using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                                    {
                                        // An offline user gets the badge written straight into
                                        // user_badges in slot 0.
                                        dbClient.SetQuery("REPLACE INTO user_badges (user_id,badge_id,badge_slot) VALUES (" + player.UserId + ",@badge,0)");
                                        dbClient.AddParameter("badge", reward.Data);
                                        dbClient.RunQuery();
                                    }
                                }
                                break;
                        }
                    }
                }
                position++;
            }
        }
    }
}
