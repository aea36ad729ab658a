/*
 * Holds one room competition: its campaign name, votes per day, the required furniture ids, and a
 * map from each user id to the room that user entered. AddRoom records a user's room in that map
 * and inserts a row into room_competitions_rooms. LoadRooms passes each entered room id to the
 * room manager. GetMissingItems checks the required ids against a room's items. Most static
 * helpers take object arguments and cast them back to the concrete database, data and room types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Quantum.Database;
using Quantum.Database.Adapter;
using Quantum.Database.Interfaces;
using Quantum.HabboHotel.Items;

namespace Quantum.HabboHotel.Rooms.Competitions
{
	public partial class RoomCompetition
	{
		public string CampaignName;
		public int Votes;
		/// <summary>
		/// Keyed by user id, so a user holds at most one room, while one room id can appear under
		/// several users.
		/// </summary>
		private Dictionary<int, int> EnteredRooms;
		private readonly List<int> RequiredItems;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadRooms(RoomManager roomManager)
		{
			// A room id is passed once for each user who entered it.
			foreach (int roomId in EnteredRooms.Values)
			{
				LoadRoom(roomManager, roomId);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasVotes()
		{
			// A count of zero or less means there are no votes.
			return Votes > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddRoom(int userId, int roomId)
		{
			// A user who already entered keeps the first room, and the call neither changes the
			// map nor writes a row.
			if (EnteredRooms.ContainsKey(userId))
			{
				return;
			}
			// The map changes before the insert runs, so if the query throws, the entry stays in
			// memory with no matching row.
			EnteredRooms.Add(userId, roomId);
			// The SQL is built by concatenation: both ids and the escaped campaign name go inside
			// single quotes, and rating starts at 0.
			using (IQueryAdapter dbClient = ((DatabaseManager)GetDatabase()).GetQueryReactor())
			{
				((QueryAdapter)dbClient).RunQuery((string)Concat(new object[7] { "INSERT INTO `room_competitions_rooms` (`user_id`,`room_id`, `competition`, `rating`) VALUES  ('", userId, "','", roomId, "','", EscapeSql(CampaignName), "','0')" }));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<int> GetRequiredItems()
		{
			return RequiredItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<ItemData> GetMissingItems(Room room)
		{
			ItemData item = null;
			List<ItemData> missingItems = new List<ItemData>();
			foreach (int itemId in GetRequiredItems())
			{
				// Ids the room already holds are skipped, and so are ids the item manager cannot
				// resolve. For example, with required ids 10, 20 and 30, a room holding 20, and an
				// item manager that knows only 10, the result holds item 10 alone.
				if (!room.GetRoomItemHandler().HasItem(itemId) && QuantumEnvironment.GetGame().GetItemManager().GetItem(itemId, out item))
				{
					missingItems.Add(item);
				}
			}
			return missingItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsRoomEntered(int roomId)
		{
			// This is a linear scan, because rooms are the values of the map and not its keys.
			foreach (int value in EnteredRooms.Values)
			{
				if (value == roomId)
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasUserEntered(int userId)
		{
			if (EnteredRooms.ContainsKey(userId))
			{
				return true;
			}
			return false;
		}

		private static string EscapeSql(string value)
		{
			if (value == null)
			{
				return null;
			}
			// Backslashes are doubled before quotes are escaped, so the backslash added in front
			// of a quote is not doubled again: a'b becomes a\'b.
			return value.Replace("\\", "\\\\").Replace("'", "\\'");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object e)
		{
			// Throws when the object is not a string or the text is not a whole number within int
			// range.
			return int.Parse((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetQueryReactor(object e)
		{
			return ((DatabaseManager)e).GetQueryReactor();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTable(object e)
		{
			return ((QueryAdapter)e).GetTable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRows(object e)
		{
			return ((DataTable)e).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowEnumerator(object e)
		{
			return ((InternalDataCollectionBase)e).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumn(object e, object m)
		{
			return ((DataRow)e)[(string)m];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext(object e)
		{
			return ((IEnumerator)e).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object e)
		{
			((IDisposable)e).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadRoom(object e, int m)
		{
			return ((RoomManager)e).LoadRoom(m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDatabase()
		{
			return QuantumEnvironment.GetDatabaseManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat(object e)
		{
			// string.Concat(object[]) calls ToString on each element and treats null elements as
			// empty.
			return string.Concat((object[])e);
		}
	}
}
