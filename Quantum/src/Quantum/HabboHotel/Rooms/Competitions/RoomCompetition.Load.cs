using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum.Database.Interfaces;

namespace Quantum.HabboHotel.Rooms.Competitions
{
	public partial class RoomCompetition
	{
		/// <summary>
		/// A competition as RoomCompetitionManager reads it from room_competitions: its name, the
		/// votes a user has per day and the furniture ids a room must hold (separated by ';'); the
		/// rooms users entered come from room_competitions_rooms.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoomCompetition(string campaignName, int votes, string requiredItems)
		{
			CampaignName = campaignName;
			Votes = votes;
			RequiredItems = new List<int>();
			foreach (string itemId in requiredItems.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				RequiredItems.Add(ParseInt(itemId));
			}

			EnteredRooms = new Dictionary<int, int>();
			IQueryAdapter dbClient = (IQueryAdapter)GetQueryReactor(GetDatabase());
			try
			{
				dbClient.SetQuery("SELECT `user_id`, `room_id` FROM `room_competitions_rooms` WHERE `competition` = @competition");
				dbClient.AddParameter("competition", CampaignName);
				IEnumerator rows = (IEnumerator)GetRowEnumerator(GetRows(GetTable(dbClient)));
				while (MoveNext(rows))
				{
					DataRow row = (DataRow)rows.Current;
					EnteredRooms.Add(Convert.ToInt32(GetColumn(row, "user_id")), Convert.ToInt32(GetColumn(row, "room_id")));
				}
			}
			finally
			{
				if (dbClient != null)
				{
					DisposeObject(dbClient);
				}
			}
		}
	}
}
