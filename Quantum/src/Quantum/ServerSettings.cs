/*
 * Holds server tuning values as public mutable static fields whose defaults come from the static
 * constructor. Load overwrites only the three reward-timer fields with values read from
 * ConfigData, leaving every other field at its constructor value. The names carrying Seconds,
 * Minutes or Milliseconds give the unit each value is in.
 */
using Quantum.Core;
using System.Runtime.CompilerServices;

namespace Quantum
{
    internal static class ServerSettings
    {
        public static int RewardCreditsAmount;

        public static int RewardPixelsAmount;

        public static int RewardMinutes;

        public static int UpdateIntervalSeconds;

        public static int InitialOffset;

        public static int Multiplier;

        public static int LongIntervalSeconds;

        public static int ShortIntervalSeconds;

        public static int UpperLimit;

        public static int MaximumAmount;

        public static int StepAmount;

        public static int CooldownSeconds;

        public static int MaximumAttempts;

        public static int MaximumWarnings;

        public static int ExtendedCooldownSeconds;

        public static int DelayMilliseconds;

        public static int BatchSize;

        public static int MinimumCount;

        public static int TimeoutSeconds;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Load(ConfigData config)
        {
            // The 0 passed to GetInt has no link to the 120, 20 and 30 set in the static
            // constructor, so Load does not fall back to those defaults.
            RewardCreditsAmount = config.GetInt("rewardtimer_credits_amount", 0);
            RewardPixelsAmount = config.GetInt("rewardtimer_pixels_amount", 0);
            RewardMinutes = config.GetInt("rewardtimer_minutes", 0);
        }

        /// <summary>
        /// Runs before any field is first read or Load is first called, so the values Load assigns
        /// always replace these.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ServerSettings()
        {
            RewardCreditsAmount = 120;
            RewardPixelsAmount = 20;
            RewardMinutes = 30;
            UpdateIntervalSeconds = 60;
            InitialOffset = 0;
            Multiplier = 2;
            // 5400 seconds is 90 minutes, while the 300 below is 5 minutes.
            LongIntervalSeconds = 5400;
            ShortIntervalSeconds = 300;
            UpperLimit = 3200;
            MaximumAmount = 10000;
            StepAmount = 20;
            CooldownSeconds = 30;
            MaximumAttempts = 3;
            MaximumWarnings = 3;
            ExtendedCooldownSeconds = 120;
            // 2000 milliseconds is 2 seconds, unlike the other durations, which are given in
            // seconds.
            DelayMilliseconds = 2000;
            BatchSize = 10;
            MinimumCount = 5;
            TimeoutSeconds = 300;
        }
    }
}
