using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum.Database.Interfaces;

namespace Quantum.Users.Badges
{
	/// <summary>
	/// The badges a user owns (its user_badges rows), by code.
	/// </summary>
	public class BadgeComponent
	{
		private readonly Dictionary<string, Badge> _badges = new Dictionary<string, Badge>();

		private int _userId;

		public int Count
		{
			get { return _badges.Count; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Init(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo)
		{
			_userId = habbo.GetId();
			_badges.Clear();
			using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
			{
				dbClient.SetQuery("SELECT `badge_id`,`badge_slot` FROM `user_badges` WHERE `user_id` = @id");
				dbClient.AddParameter("id", _userId);
				using (DataTable table = dbClient.GetTable())
				{
					foreach (DataRow row in table.Rows)
					{
						Badge badge = new Badge { Code = Convert.ToString(row["badge_id"]), Slot = Convert.ToInt32(row["badge_slot"]) };
						_badges[badge.Code] = badge;
					}
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasBadge(string code)
		{
			return _badges.ContainsKey(code);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ICollection<Badge> GetBadges()
		{
			return _badges.Values;
		}

		/// <summary>
		/// Gives the user the badge, stored in its user_badges row when inDatabase is set; false
		/// when the user already has it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GiveBadge(string code, bool inDatabase, GameClient session, bool wiredReward)
		{
			if (HasBadge(code))
			{
				return false;
			}

			if (inDatabase)
			{
				using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
				{
					dbClient.SetQuery("INSERT INTO `user_badges` (`user_id`,`badge_id`,`badge_slot`) VALUES (@id, @code, 0)");
					dbClient.AddParameter("id", _userId);
					dbClient.AddParameter("code", code);
					dbClient.RunQuery();
				}
			}

			_badges.Add(code, new Badge { Code = code, Slot = 0 });
			return true;
		}
	}
}
