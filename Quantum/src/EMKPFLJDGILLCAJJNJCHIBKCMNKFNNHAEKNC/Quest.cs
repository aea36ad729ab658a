/*
 * Holds one quest's settings, answers timing and progress questions about it for a user session,
 * and writes it into an outgoing message. The "daily" category has its own timing rule. Other
 * quests unlock at StartTime and may expire Duration later, while a daily quest unlocks Duration
 * after the GetQuestProgress value on the session's UserStatistics and never expires. IsLocked and
 * GetSecondsUntilUnlock share that rule, and IsActive combines IsLocked with IsExpired. Serialize
 * uses all of these to fill the message.
 */
using System;
using System.Runtime.CompilerServices;

namespace EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC
{
    public class Quest
    {
        public readonly int Id;

        public readonly string Name;

        public readonly string Category;

        public readonly string ActionName;

        public readonly int RewardType;

        public readonly string DataBit;

        /// <summary>
        /// Progress threshold that IsCompleted compares against.
        /// </summary>
        public readonly int GoalData;

        public readonly ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB GoalType;

        public readonly bool Enabled;

        public readonly int Level;

        public readonly int Reward;

        public readonly int Number;

        /// <summary>
        /// The only field that is not readonly, so it can change after construction; every timing
        /// check reads its current value.
        /// </summary>
        public int StartTime;

        /// <summary>
        /// Added to timestamps from GetUnixTimestamp, so it is in the same units.
        /// </summary>
        public readonly int Duration;

        /// <summary>
        /// A quest from its quests row (the quest manager reads them when the game builds it).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Quest(int id, string category, int number, ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB goalType, int goalData, string name, int reward, string dataBit, int rewardType, int startTime, int duration, bool enabled, int level, string actionName)
        {
            Id = id;
            Category = category;
            Number = number;
            GoalType = goalType;
            GoalData = goalData;
            Name = name;
            Reward = reward;
            DataBit = dataBit;
            RewardType = rewardType;
            StartTime = startTime;
            Duration = duration;
            Enabled = enabled;
            Level = level;
            ActionName = actionName;
        }

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Name;
            }
        }

        public bool IsActive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Because the session passed is null, a daily quest always counts as locked here,
                // so IsActive is false for every daily quest.
                return !IsLocked(null) && !IsExpired();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLocked(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI session)
        {
            // A non-daily quest with StartTime 0 or below has no start gate and is unlocked at
            // once.
            if (StartTime < 1 && Category != "daily")
            {
                return false;
            }

            if (Category != "daily")
            {
                // Example: StartTime 5000 with now at 4000 gives 5000 > 4000, so the quest is
                // locked until the clock reaches 5000.
                return StartTime > (int)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
            }

            if (session == null)
            {
                return true;
            }

            // Example: GetQuestProgress 1000, Duration 600, now 1500 gives 1600 > 1500, so it
            // stays locked for another 100.
            return ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics)session.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA()).GetQuestProgress() + Duration > (int)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsExpired()
        {
            if (Category == "daily")
            {
                return false;
            }

            // A Duration of 0 or below means no expiry. Example: StartTime 100, Duration 50, now
            // 200 gives 150 < 200, so it is expired.
            return Duration > 0 && StartTime + Duration < (int)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSecondsUntilUnlock(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI session)
        {
            // Uses the same branches as IsLocked, so a quest reports 0 seconds exactly when
            // IsLocked would return false for the same session.
            if (StartTime < 1 && Category != "daily")
            {
                return 0;
            }

            int unlockTime;
            if (Category != "daily")
            {
                unlockTime = StartTime;
            }
            else
            {
                // There is no null check here, so for daily quests the session must not be null.
                unlockTime = ((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics)session.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA()).GetQuestProgress() + Duration;
            }

            // Clamped so that an unlock time already passed gives 0 rather than a negative count.
            return Math.Max(0, unlockTime - (int)HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsCompleted(int progress)
        {
            // A GoalData of 0 or below counts as completed even with no progress.
            return progress >= GoalData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(AJFDNOBAFBLKBCANKENNCMIPGGHKPGKLPKAO manager, DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK.NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH message, PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI session, bool enabled = true)
        {
            // Progress for this quest's Id, read once and used both for the completion test and
            // for the written value.
            int progress = session.JJLEBCNBCGLHENOFMECPPDLABMCNFFFCNAIK(Id);

            // The client reads these fields by position, so their order and types must not change.
            message.WriteString(Category);
            message.WriteInteger(manager.BHOEDCEEAEHGLAAKMPMJMMOEFBDKIFLPHBMO(session, Category));
            message.WriteInteger(manager.DJGEJINAPKFLEFHHIGPAAABAGDGINAFKMAPA(Category));
            message.WriteInteger(Number);
            // A completed quest is sent with id 0 instead of its Id.
            message.WriteInteger(IsCompleted(progress) ? 0 : Id);
            // True when the session's UserStatistics names this quest as its current one.
            message.WriteBoolean(((PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.UserStatistics)session.KOJFDPGDPFPLHBDGNOMLFOKMMGGFCIFKHJBA()).GetQuestId() == Id);
            message.WriteString(Title);
            message.WriteString(ActionName);
            message.WriteInteger(Reward);
            message.WriteString(Name);

            // IsCompleted above saw the raw value, and only the written progress is clamped to 0.
            if (progress < 0)
            {
                progress = 0;
            }

            message.WriteInteger(progress);
            message.WriteInteger(GoalData);
            message.WriteInteger(RewardType);
            message.WriteString("");
            message.WriteString(Title);
            message.WriteBoolean(enabled);

            // The trailing integer is written only when this setting is on, so the message length
            // depends on it.
            if (HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC.ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetSettingsManager().GetBool("dailyquestmod_enabled"))
            {
                message.WriteInteger(GetSecondsUntilUnlock(session));
            }
        }
    }
}
