namespace JIFFOGFMKIPBDEDFPFOBELFMDHDMGHLGDOEL
{
    using System;
    using System.Runtime.CompilerServices;
    using Quantum;
    using Quantum.Database.Interfaces;

    /// <summary>
    /// One avatar effect a user owns (a user_effects row): its effect (sprite), how long it lasts
    /// once activated, how many the user holds, and whether and when it was activated.
    /// </summary>
    public class GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN
    {
        private readonly int _id;
        private readonly int _userId;
        private readonly double _totalDuration;
        private bool _activated;
        private double _activatedStamp;
        private readonly int _quantity;

        public int SpriteId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GAOMOJLODCFHKGEAJIIEFIJLENDDBPLDCJPN(int id, int userId, int spriteId, double totalDuration, bool activated, double activatedStamp, int quantity)
        {
            _id = id;
            _userId = userId;
            SpriteId = spriteId;
            _totalDuration = totalDuration;
            _activated = activated;
            _activatedStamp = activatedStamp;
            _quantity = quantity;
        }

        /// <summary>How long the effect lasts once activated, in seconds.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double JJPBGFGDLHMBCLFHFDLCGODDEAJEEIBFJLAB() => _totalDuration;

        /// <summary>Whether the effect has been activated.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool OEJLILKFLIJKKKFLJDKEPKGKOFCFDELDIMDC() => _activated;

        /// <summary>How many of this effect the user holds.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KAPNKHKDNLHOJAGGOLMFPCHBOGFFKEFFEFPB() => _quantity;

        /// <summary>Seconds left of an activated effect (never below 0); the whole duration while not activated.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double HAEBFEENJDNBAKIAKMBONCFMADEPPNCAAEDH()
        {
            if (!_activated)
                return _totalDuration;
            return Math.Max(0, _totalDuration - (QuantumEnvironment.GetUnixTimestamp() - _activatedStamp));
        }

        /// <summary>Activates the effect from now and writes that to its row.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ADBKADLCEELBLMKIFFOIAFIICGMJIOCCIMME()
        {
            double now = QuantumEnvironment.GetUnixTimestamp();
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("UPDATE `user_effects` SET `is_activated` = '1', `activated_stamp` = @stamp WHERE `id` = @id AND `user_id` = @user LIMIT 1");
                dbClient.AddParameter("stamp", now);
                dbClient.AddParameter("id", _id);
                dbClient.AddParameter("user", _userId);
                dbClient.RunQuery();
            }
            _activated = true;
            _activatedStamp = now;
            return true;
        }
    }
}
