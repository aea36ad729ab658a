/*
 * Stores a user's counters for room visits, online time, respect, gifts, achievements, quests and
 * forum posts behind plain accessors. Each accessor reads or writes one field directly with no
 * checks. Values start at zero, or null for the timestamp, until set, and callers must keep any
 * limits themselves.
 */
namespace PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD
{
    public class UserStatistics
    {
        private int roomVisits;

        /// <summary>
        /// The only double field; this class sets no unit for it.
        /// </summary>
        private double onlineTime;

        private int respect;

        private int respectGiven;

        private int giftsGiven;

        private int giftsReceived;

        private int dailyRespectPoints;

        private int dailyPetRespectPoints;

        private int achievementPoints;

        private int questId;

        private int questProgress;

        private int favouriteGroupId;

        private int extraPoints;

        private int extraLevel;

        /// <summary>
        /// Kept as a string, not a parsed time, and null until SetRespectsTimestamp is called, so
        /// readers must handle null.
        /// </summary>
        private string respectsTimestamp;

        private int forumPosts;

        private int extraCount;

		/// <summary>
		/// Respect is the only statistic exposed as a property; the others use Get/Set method
		/// pairs, and both forms touch the field directly.
		/// </summary>
		public int Respect
		{
			get
			{
				return respect;
			}
			set
			{
				respect = value;
			}
		}

		public int GetRoomVisits()
		{
			return roomVisits;
		}

		/// <summary>
		/// Setters store any value as given, including negatives. An increment is a get, add and
		/// set done by the caller, with no locking.
		/// </summary>
		public void SetRoomVisits(int value)
		{
			roomVisits = value;
		}

		public double GetOnlineTime()
		{
			return onlineTime;
		}

		public void SetOnlineTime(double value)
		{
			onlineTime = value;
		}

		public int GetRespectGiven()
		{
			return respectGiven;
		}

		public void SetRespectGiven(int value)
		{
			respectGiven = value;
		}

		public int GetGiftsGiven()
		{
			return giftsGiven;
		}

		public void SetGiftsGiven(int value)
		{
			giftsGiven = value;
		}

		public int GetGiftsReceived()
		{
			return giftsReceived;
		}

		public void SetGiftsReceived(int value)
		{
			giftsReceived = value;
		}

		public int GetDailyRespectPoints()
		{
			return dailyRespectPoints;
		}

		/// <summary>
		/// Nothing in this class resets the daily points.
		/// </summary>
		public void SetDailyRespectPoints(int value)
		{
			dailyRespectPoints = value;
		}

		public int GetDailyPetRespectPoints()
		{
			return dailyPetRespectPoints;
		}

		public void SetDailyPetRespectPoints(int value)
		{
			dailyPetRespectPoints = value;
		}

		public int GetAchievementPoints()
		{
			return achievementPoints;
		}

		public void SetAchievementPoints(int value)
		{
			achievementPoints = value;
		}

		public int GetQuestId()
		{
			return questId;
		}

		public void SetQuestId(int value)
		{
			questId = value;
		}

		public int GetQuestProgress()
		{
			return questProgress;
		}

		/// <summary>
		/// Progress is not tied to questId here, so changing the quest leaves the progress value
		/// unchanged.
		/// </summary>
		public void SetQuestProgress(int value)
		{
			questProgress = value;
		}

		public int GetFavouriteGroupId()
		{
			return favouriteGroupId;
		}

		public void SetFavouriteGroupId(int value)
		{
			favouriteGroupId = value;
		}

		public int GetExtraPoints()
		{
			return extraPoints;
		}

		public void SetExtraPoints(int value)
		{
			extraPoints = value;
		}

		public int GetExtraLevel()
		{
			return extraLevel;
		}

		public void SetExtraLevel(int value)
		{
			extraLevel = value;
		}

		public string GetRespectsTimestamp()
		{
			return respectsTimestamp;
		}

		public void SetRespectsTimestamp(string value)
		{
			respectsTimestamp = value;
		}

		public int GetForumPosts()
		{
			return forumPosts;
		}

		public void SetForumPosts(int value)
		{
			forumPosts = value;
		}

		public int GetExtraCount()
		{
			return extraCount;
		}

		public void SetExtraCount(int value)
		{
			extraCount = value;
		}
	}
}
