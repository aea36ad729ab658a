/*
 * Loads one team's live records from the database through Entity Framework, with one async method
 * each for items, people, periods and the ids of timed periods. Each method opens its own team
 * context and disposes it before returning. It logs the start and the elapsed time, queries only
 * the needed columns and builds in-memory objects keyed by id. Rows with a non-null DeletionTime
 * are left out. Periods and timed periods are also left out when their item or person is deleted.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Quantum.Entities;
using Data = Quantum.Server.Data;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		private async Task<Dictionary<Guid, Item>> Impl_SelectItemsAsync(Guid teamId)
		{
			using (Data.TeamContext context = this.CreateTeamContext())
			{
				Host.Current.Log(String.Format("Backing store: loading items for team {0}.", teamId), LogEntryType.Info, LoggingLevel.Diagnostic);
				// The timing covers both the database round trip and the dictionary build.
				var t0 = DateTime.UtcNow;
				// The anonymous projection fetches only three columns rather than whole entities.
				// ToDictionary throws if an ItemId repeats.
				var rawResult = await (from i in context.Items where i.TeamId == teamId && i.DeletionTime == null select new { i.ItemId, i.Name, i.Notes }).ToListAsync().ConfigureAwait(false);
				var result = rawResult.ToDictionary(i => i.ItemId, i => new Item(i.Name, i.Notes));
				var t1 = DateTime.UtcNow;
				// {1:N0} rounds to whole milliseconds with group separators, so 1234.6 prints as
				// "1,235" under an English culture.
				Host.Current.Log(String.Format("Backing store: loaded items for team {0} in {1:N0} ms.", teamId, (t1 - t0).TotalMilliseconds), LogEntryType.Info, LoggingLevel.Diagnostic);
				return (result);
			}
		}

		private async Task<Dictionary<Guid, Person>> Impl_SelectPeopleAsync(Guid teamId)
		{
			using (Data.TeamContext context = this.CreateTeamContext())
			{
				Host.Current.Log(String.Format("Backing store: loading people for team {0}.", teamId), LogEntryType.Info, LoggingLevel.Diagnostic);
				var t0 = DateTime.UtcNow;
				var rawResult = await (from p in context.People where p.TeamId == teamId && p.DeletionTime == null select new { p.PersonId, p.Name, p.WentAway }).ToListAsync().ConfigureAwait(false);
				// Dates read from SQL come back with Unspecified kind, so SpecifyKind marks them
				// as UTC without shifting the value. The nullable casts let both branches share
				// the DateTime? type, and a null WentAway stays null.
				var result = rawResult.ToDictionary(p => p.PersonId, p => new Person(p.Name, p.WentAway == null ? (DateTime? )null : (DateTime? )DateTime.SpecifyKind(p.WentAway.Value, DateTimeKind.Utc)));
				var t1 = DateTime.UtcNow;
				Host.Current.Log(String.Format("Backing store: loaded people for team {0} in {1:N0} ms.", teamId, (t1 - t0).TotalMilliseconds), LogEntryType.Info, LoggingLevel.Diagnostic);
				return (result);
			}
		}

		private async Task<Dictionary<Guid, ItemPersonCorrelation<Period>>> Impl_SelectPeriodsAsync(Guid teamId)
		{
			using (Data.TeamContext context = this.CreateTeamContext())
			{
				Host.Current.Log(String.Format("Backing store: loading periods for team {0}.", teamId), LogEntryType.Info, LoggingLevel.Diagnostic);
				var t0 = DateTime.UtcNow;
				// The team is matched through the related Person. A period is kept only if it, its
				// item and its person are all undeleted.
				var rawResult = await (from p in context.Periods where p.Person.TeamId == teamId && p.DeletionTime == null && p.Item.DeletionTime == null && p.Person.DeletionTime == null select new { p.PeriodId, p.ItemId, p.PersonId, p.End, p.Start, p.Notes }).ToListAsync().ConfigureAwait(false);
				// Both dates are stamped as UTC, like WentAway for people.
				var result = rawResult.ToDictionary(p => p.PeriodId, p => new ItemPersonCorrelation<Period>(p.ItemId, p.PersonId, new Period(DateTime.SpecifyKind(p.End, DateTimeKind.Utc), DateTime.SpecifyKind(p.Start, DateTimeKind.Utc), p.Notes)));
				var t1 = DateTime.UtcNow;
				Host.Current.Log(String.Format("Backing store: loaded periods for team {0} in {1:N0} ms.", teamId, (t1 - t0).TotalMilliseconds), LogEntryType.Info, LoggingLevel.Diagnostic);
				return (result);
			}
		}

		private async Task<List<Guid>> Impl_SelectTimedPeriodsAsync(Guid teamId)
		{
			using (Data.TeamContext context = this.CreateTeamContext())
			{
				Host.Current.Log(String.Format("Backing store: loading timed periods for team {0}.", teamId), LogEntryType.Info, LoggingLevel.Diagnostic);
				var t0 = DateTime.UtcNow;
				// The filters match those for periods, so each returned id belongs to a period
				// that Impl_SelectPeriodsAsync would also return.
				var rawResult = await (from tp in context.TimedPeriods where tp.Period.Person.TeamId == teamId && tp.Period.DeletionTime == null && tp.Period.Item.DeletionTime == null && tp.Period.Person.DeletionTime == null select tp.PeriodId).ToListAsync().ConfigureAwait(false);
				var result = rawResult;
				var t1 = DateTime.UtcNow;
				Host.Current.Log(String.Format("Backing store: loaded timed periods for team {0} in {1:N0} ms.", teamId, (t1 - t0).TotalMilliseconds), LogEntryType.Info, LoggingLevel.Diagnostic);
				return (result);
			}
		}
	}
}
