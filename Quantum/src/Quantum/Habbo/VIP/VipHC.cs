/*
 * Keeps one user's club subscription timestamps in memory, writes them to the user_subscription
 * table and pushes the resulting status to the user's client if online. verifyDB is the entry
 * point: it sets the start, period-start and expiry times, saves them, then calls goToVipJDBC,
 * which sets the _hc flag that RefillJDBC needs before it will run. The properties and day/month
 * helpers all derive from START, MONTHSY, TIME and the current Unix time.
 */
using System;

namespace Quantum.Habbo.VIP
{
    public sealed class VipHC
    {
        public int UserId;
        public int PackId;
        public int START;
        public int MONTHS;
        public int MONTHSY;
        public int TIME;
        private bool _hc;
        /// <summary>
        /// When the subscription is still active, expired extends the existing TIME; otherwise the
        /// clock restarts from now. For example, with TIME at now+100 and expired of 86400, the new
        /// expiry is now+86500.
        /// </summary>
        public void verifyDB(int pID, int expired)
        {
            bool _didIExist;

                this.PackId = pID;
                // Captured before START is set below, because setting START makes HasVip true and
                // would send every call down the UPDATE branch.
                _didIExist = HasVip;
                if (!_didIExist)
                {
                    this.START = Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp());
                }
                if (!IsVipActive)
                {
                    this.TIME = Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp());
                    this.MONTHSY = Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp());
                }
                TIME += expired;
                using (DatabaseClient dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                {
                    if (_didIExist)
                    {
                        dbClient.RunQuery("UPDATE `user_subscription` SET subscription_id = '" + PackId + 
                                          "', timestamp_last='" + MONTHSY + "', timestamp_expire='" + TIME +
                                          "' WHERE user_id ='" + UserId + "' LIMIT 1");
                    }
                    else
                    {
                        dbClient.RunQuery("INSERT INTO `user_subscription` (`user_id`,`subscription_id`,`timestamp_first`,`timestamp_last`,`timestamp_expire`) VALUES ('" + UserId + "', '"  + PackId + "', '" + MONTHSY + "', '" + MONTHSY + "', '" + TIME + "')");
                    }
                }
                // Only a first-time subscriber gets the ACH_VipClub achievement progress.
                goToVipJDBC(!_didIExist);
        } 
        public void goToVipJDBC(bool _check) 
        {
            // Set before the online check, so RefillJDBC works after this call even when the user
            // is offline.
            _hc = true;
            GameClient client = QuantumEnvironment.GetGame().GetClientManager().GetClientByUserId(UserId);
            if (client == null) return;
            if (_check)
            { 
                QuantumEnvironment.GetGame().GetAchievementManager().ProgressAchievement(client, "ACH_VipClub", 1, false); 
            }
            if (client.GetHabbo() == null) return;
            client.SendMessage("57|" + QuantumEnvironment.BoolToString(client.GetHabbo().GetVip().IsVipActive) + "," + client.GetHabbo().GetVipLevel());
            client.SendMessage("60|");
            client.SendPacket(new VipStatusComposer(client.GetHabbo()));
            client.SendPacket(new ClubRightsComposer(client));
            client.GetHabbo().GetClubComponent().Update(client.GetHabbo());
        }
        public void RefillJDBC()
        {
            // Does nothing until goToVipJDBC has run on this instance.
            if (!_hc) { return; }
            using (DatabaseClient dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
                dbClient.RunQuery("UPDATE `user_subscription` SET subscription_id = '" + PackId + "', timestamp_last='" + TIME + "' WHERE user_id ='" + UserId + "' LIMIT 1");
            GameClient target = QuantumEnvironment.GetGame().GetClientManager().GetClientByUserId(UserId);
            if (target == null || target.GetHabbo() == null) { return; }
            target.SendPacket(new VipStatusComposer(target.GetHabbo()));
            target.SendPacket(new ClubRightsComposer(target));
            target.GetHabbo().GetClubComponent().Update(target.GetHabbo());
        }
        public bool HasVip
        {
            get { return this.START > 0 || this.MONTHSY > 0; }
        }
        public bool IsVipActive
        {
            get { return this.HasVip && this.TIME > Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp()); }
        }
        public int TotalVipTime
        {
            // Capped at TIME, so time after expiry is not counted.
            get { return Convert.ToInt32(Math.Min(QuantumEnvironment.GetUnixTimestamp(), (double)this.TIME) - this.START); }
        }
        public int CurrentVipTime
        {
            get { return Convert.ToInt32(Math.Min(QuantumEnvironment.GetUnixTimestamp(), (double)this.TIME) - this.MONTHSY); }
        }
        public int TIMELEFT()
        {
            if (!this.IsVipActive)
            {
                return 0;
            }
            // Rounds up to whole days: 90000 seconds left gives 1.04, reported as 2.
            return (int)Math.Ceiling((double)(this.TIME - QuantumEnvironment.GetUnixTimestamp())/86400);
        }
        public int MONTHSLEFT()
        {
            if (this.HasVip)
            {
                // Days are integer-divided first, then split into 31-day blocks and rounded up.
                // For example, 40 days gives 40/31 = 1.29, which becomes 2, minus MONTHS.
                return (int)Math.Ceiling(this.CurrentVipTime / 86400 / 31d) - this.MONTHS;
            }
            return 0;
        }
        public int DATELEFT()
        {
            if (this.HasVip)
            {
                // Days to the end of the current 31-day block: at 40 days, 40 % 31 = 9 gives 22,
                // and at 0 days it gives 31.
                return 31 - this.CurrentVipTime / 86400 % 31;
            }
            return 0;
        }
    }
}
