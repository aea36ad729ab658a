/*
 * Loads the enabled rows of room_competitions into a dictionary keyed by campaign name, has each
 * competition load its entered rooms through the room manager, and answers lookups for the first
 * competition or one by name. Init clears the dictionary first, so calling it again reloads from
 * the database. The query connection is disposed in the finally block before any room loading
 * starts, so room loading never runs while that connection is held.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Quantum.Core;
using Quantum.Database.Adapter;
using Quantum.Database.Interfaces;

namespace Quantum.HabboHotel.Rooms.Competitions
{
	public class RoomCompetitionManager
	{
		private Dictionary<string, RoomCompetition> Competitions;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoomCompetitionManager()
		{
			EnsureRuntime();
			Competitions = new Dictionary<string, RoomCompetition>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(RoomManager roomManager)
		{
			ClearCompetitions(Competitions);
			// The reactor is released in the finally block below even if the query or a row
			// throws.
			IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor();
			try
			{
				SetQuery(dbClient, "SELECT * FROM room_competitions");
				DataTable table = (DataTable)GetTable(dbClient);
				if (table != null)
				{
					foreach (DataRow row in table.Rows)
					{
						// Rows whose enabled value does not convert to true are skipped entirely.
						if (!QuantumEnvironment.EnumToBool(Convert.ToString(GetColumn(row, "enabled"))))
						{
							continue;
						}
						// Dictionary.Add throws ArgumentException if two enabled rows share a
						// campaign name, which stops loading partway.
						Competitions.Add(Convert.ToString(GetColumn(row, "campaignname")), new CMENHINLJPLFIPAFKFHIKLFCMFLOBFEIMFCM.OCDAOAOCEHHOJGLGMFLAPFNFHFNMIGNFCJGO((string)row["campaignname"], (int)row["votesperday"], (string)row["requireditems"]));
					}
				}
			}
			finally
			{
				// Dispose runs only when the reactor is non-null.
				if (dbClient != null)
				{
					DisposeObject(dbClient);
				}
			}
			foreach (RoomCompetition competition in Competitions.Values)
			{
				LoadCompetitionRooms(competition, roomManager);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoomCompetition GetFirstCompetition()
		{
			// On an empty dictionary, FirstOrDefault yields a default pair whose Value is null;
			// otherwise "first" follows the dictionary's enumeration order.
			return Competitions.FirstOrDefault().Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoomCompetition GetCompetition(string name)
		{
			RoomCompetition competition = null;
			// On a miss, TryGetValue leaves competition null, and a null name throws
			// ArgumentNullException.
			Competitions.TryGetValue(name, out competition);
			return competition;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnsureRuntime()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearCompetitions(object e)
		{
			((Dictionary<string, RoomCompetition>)e).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetQuery(object e, object m)
		{
			((QueryAdapter)e).SetQuery((string)m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTable(object e)
		{
			return ((QueryAdapter)e).GetTable();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumn(object e, object m)
		{
			return ((DataRow)e)[(string)m];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object e)
		{
			((IDisposable)e).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadCompetitionRooms(object e, object m)
		{
			((RoomCompetition)e).LoadRooms((RoomManager)m);
		}
	}
}
