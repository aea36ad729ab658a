/*
 * Tracks one user's score in a landing campaign, keyed by the campaign row id and the user id.
 * Each change sets the in-memory score first and then writes it to the campaign users table, so
 * the stored row follows the latest change.
 */
using Quantum.Communication.Packages.Outgoing.Landing.Widget;
using Quantum.Core;
using Quantum.HabboHotel;
using Quantum.HabboHotel.Users;
using System;

namespace Quantum.Game.Landing.Rewards
{
    public class RewardPerson
    {
        public int UserId;
        public readonly string Id;
        private int score;

        public RewardPerson(int userId, int score, string id)
        {
            UserId = userId;
            this.score = score;
            Id = id;
        }

        public int Score
        {
            get { return score; }
        }

        public Habbo GetHabbo()
        {
            return QuantumEnvironment.GetHabboById(UserId);
        }

        public void AddScore(int score)
        {
            this.score += score;
            UpdateDbScore();
        }

        public void TakeScore(int score)
        {
            // There is no lower bound here: taking 15 from a score of 10 stores -5.
            this.score -= score;
            UpdateDbScore();
        }

        public void ResetScore(int score)
        {
            this.score = score;
            UpdateDbScore();
        }

        /// <summary>
        /// Declared async void, so the score methods return before the update finishes and cannot
        /// await or observe it. The row is matched on both id and user id.
        /// </summary>
        private async void UpdateDbScore()
        {
            using (var queryReactor = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                queryReactor.SetQuery("UPDATE server_landing_campaign_users SET score = @score WHERE id = @id " +
                    "AND userid = @userid");
                queryReactor.AddParameter("id", this.Id);
                queryReactor.AddParameter("userid", this.UserId);
                queryReactor.AddParameter("score", this.Score);
                await queryReactor.RunQueryAsync();
            }
        }
    }
}
