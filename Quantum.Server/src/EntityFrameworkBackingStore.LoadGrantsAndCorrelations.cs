/*
 * Loads one team's live API access grants, enumeration values and interests from the database into
 * in-memory dictionaries keyed by each row's identifier. Each loader opens its own team context,
 * so no context is shared between calls. Each loader skips rows whose DeletionTime is set, and
 * also rows whose parent attribute, item or person is deleted. It fetches only the needed columns
 * and turns them into value objects after the query has run. The loaders read only the team
 * identifier and backing store held by the enclosing loader, and each logs when it starts and how
 * many milliseconds it took.
 */
namespace Quantum.Server
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Data.Entity;
    using System.Linq;
    using System.Threading.Tasks;

    using Quantum;
    using Quantum.Entities;
    using Quantum.Server.Data;

    using Interest = Quantum.Entities.Interest;

    #endregion

    public partial class EntityFrameworkBackingStore : BackingStore
    {
        private sealed partial class TeamLoader
        {
            #region Methods

            /// <summary>
            /// Maps each grant identifier to its name. The anonymous projection limits the query to
            /// two columns; ToDictionary then runs in memory on the materialized list and would
            /// throw if the same identifier came back twice.
            /// </summary>
            internal async Task<Dictionary<Guid, string>> LoadApiAccessGrantsAsync()
            {
                // The context is created per call and disposed before returning; the dictionary
                // holds only projected values, not tracked entities, so it stays usable
                // afterwards.
                using (var teamContext = this.backingStore.CreateTeamContext())
                {
                    Host.Current.Log($"Backing store: loading API access grants for team {this.teamId}.", LogEntryType.Info, LoggingLevel.Diagnostic);
                    // Wall-clock timing for the diagnostic log; for example, a 1234.5 ms gap is
                    // logged as 1,235 with N0 formatting in an English culture.
                    var startTime = DateTime.UtcNow;

                    // ConfigureAwait(false) lets the rest of the method continue without returning
                    // to any captured synchronization context.
                    var dictionary =
                        (await
                            teamContext.ApiAccessGrants.Where(aag => aag.TeamId == this.teamId && aag.DeletionTime == null).Select(aag =>
                                new
                                {
                                    aag.ApiAccessGrantId,
                                    aag.Name
                                }).ToListAsync().ConfigureAwait(false)).ToDictionary(aag => aag.ApiAccessGrantId, aag => aag.Name);

                    var endTime = DateTime.UtcNow;
                    Host.Current.Log($"Backing store: loaded API access grants for team {this.teamId} in {(endTime - startTime).TotalMilliseconds:N0} ms.", LogEntryType.Info, LoggingLevel.Diagnostic);

                    return dictionary;
                }
            }

            /// <summary>
            /// Team membership is read through the owning attribute, so a value is kept only when
            /// it and its attribute are both undeleted and the attribute belongs to the team. Each
            /// entry pairs the attribute identifier with the value's name.
            /// </summary>
            internal async Task<Dictionary<Guid, AttributeCorrelation<EnumerationValue>>> LoadEnumerationValuesAsync()
            {
                using (var teamContext = this.backingStore.CreateTeamContext())
                {
                    Host.Current.Log($"Backing store: loading enumeration values for team {this.teamId}.", LogEntryType.Info, LoggingLevel.Diagnostic);
                    var startTime = DateTime.UtcNow;

                    var dictionary =
                            (await
                            teamContext.ItemEnumerationValues.Where(ev => ev.Attribute.TeamId == this.teamId && ev.DeletionTime == null && ev.Attribute.DeletionTime == null).Select(ev =>
                                new
                                {
                                    ev.ItemEnumerationValueId,
                                    ev.ItemEnumeratedAttributeId,
                                    ev.Name
                                }).ToListAsync().ConfigureAwait(false)).ToDictionary(ev => ev.ItemEnumerationValueId, ev => new AttributeCorrelation<EnumerationValue>(ev.ItemEnumeratedAttributeId, new EnumerationValue(ev.Name)));

                    var endTime = DateTime.UtcNow;
                    Host.Current.Log($"Backing store: loaded enumeration values for team {this.teamId} in {(endTime - startTime).TotalMilliseconds:N0} ms.", LogEntryType.Info, LoggingLevel.Diagnostic);

                    return dictionary;
                }
            }

            /// <summary>
            /// The team is read through the person, and an interest is dropped if it, its item or
            /// its person is deleted.
            /// </summary>
            internal async Task<Dictionary<Guid, ItemPersonCorrelation<Interest>>> LoadInterestsAsync()
            {
                using (var teamContext = this.backingStore.CreateTeamContext())
                {
                    Host.Current.Log($"Backing store: loading interests for team {this.teamId}.", LogEntryType.Info, LoggingLevel.Diagnostic);
                    var startTime = DateTime.UtcNow;

                    var dictionary =
                        (await
                            teamContext.Interests.Where(i => i.Person.TeamId == this.teamId && i.DeletionTime == null && i.Item.DeletionTime == null && i.Person.DeletionTime == null).Select(i =>
                                new
                                {
                                    i.InterestId,
                                    i.ItemId,
                                    i.PersonId,
                                    i.Complete,
                                    i.Due,
                                    i.EstimateSeconds
                                }).ToListAsync().ConfigureAwait(false)).ToDictionary(i => i.InterestId, i =>
                                                                                                        {
                                                                                                            // Entity Framework returns stored dates with Kind
                                                                                                            // Unspecified; SpecifyKind marks them as UTC without
                                                                                                            // shifting the ticks. This runs in memory because
                                                                                                            // the dictionary is built after materialization.
                                                                                                            DateTime? complete = i.Complete == null ? default(DateTime?) : DateTime.SpecifyKind(i.Complete.Value, DateTimeKind.Utc);
                                                                                                            DateTime? due = i.Due == null ? default(DateTime?) : DateTime.SpecifyKind(i.Due.Value, DateTimeKind.Utc);
                                                                                                            // Stored seconds become a TimeSpan, so 5400 gives 1
                                                                                                            // hour 30 minutes; a null estimate stays null rather
                                                                                                            // than becoming zero.
                                                                                                            TimeSpan? estimate = i.EstimateSeconds == null ? default(TimeSpan?) : TimeSpan.FromSeconds(i.EstimateSeconds.Value);

                                                                                                            return new ItemPersonCorrelation<Interest>(i.ItemId, i.PersonId, new Interest(complete, due, estimate));
                                                                                                        });

                    var endTime = DateTime.UtcNow;
                    Host.Current.Log($"Backing store: loaded interests for team {this.teamId} in {(endTime - startTime).TotalMilliseconds:N0} ms.", LogEntryType.Info, LoggingLevel.Diagnostic);

                    return dictionary;
                }
            }

            #endregion
        }
    }
}
