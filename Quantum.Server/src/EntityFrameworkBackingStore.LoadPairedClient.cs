/*
 * Reads one paired client's pending change set from the database through Entity Framework and
 * turns it into the parameters a paired-client transactor is built from. The method opens a team
 * context and runs two projections over the same paired-client row, picked by id and a null
 * DeletionTime. The first brings back the client's sync metadata and the records it has created or
 * updated, and the second brings back deletions and period timer starts and stops. It then
 * reshapes both anonymous results into a PortableChangeSet, merging enumerated and free-form
 * attributes and their values into shared collections and tagging each stored date as UTC.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Server.Data;
using Quantum.Transport;
using Attribute = Quantum.Entities.Attribute;
using Interest = Quantum.Entities.Interest;
using Item = Quantum.Entities.Item;
using Person = Quantum.Entities.Person;
using Period = Quantum.Entities.Period;

namespace Quantum.Server {
    public partial class EntityFrameworkBackingStore : BackingStore {
        /// <summary>
        /// Throws InvalidOperationException when no paired client has this id with a null
        /// DeletionTime, so a soft-deleted client counts as absent. In the change set, attributes
        /// are keyed by attribute id and carry a flag that is true for enumerated and false for
        /// free-form. Attribute values are keyed by AttributeObjectCompositeKey(attribute id, item
        /// id) and hold either the enumeration value id or the free-form text as object. Union
        /// drops only tuples that are equal in every field, so an id in both the enumerated and
        /// free-form lists keeps two entries, and ToDictionary then throws ArgumentException.
        /// </summary>
        [SuppressMessage ("ReSharper", "CollectionNeverQueried.Local")]
        public override async Task <PairedClientTransactorParameters> LoadPairedClientTransactorAsync (Guid pairedClientId, ImmutableHashSet<Guid> enumeratedAttributeIds) {
            // Both queries and the whole conversion run inside this block, so the context is
            // disposed only after the result is built, or when any step throws.
            // ConfigureAwait(false) on each query lets the code after the await resume without the
            // caller's synchronization context. Stored dates come back with an unspecified kind,
            // and SpecifyKind labels them UTC without shifting the clock value; nullable dates go
            // through this only when they hold a value. EstimateSeconds goes through
            // TimeSpan.FromSeconds, so 5400 becomes 1 hour 30 minutes, and null stays null.
            using (TeamContext c = CreateTeamContext ()) {
                // Get just the parts of the paired client that we need for the transactor, and load those parts.
                var pairedClientInfo = await c.PairedClients.Where (pc => pc.PairedClientId == pairedClientId && pc.DeletionTime == null).Select (pc => new {
                    ForceRefreshOnNextConnect = pc.ForceRefreshOnNextConnect,
                            LastSync = pc.LastSync,
                            Name = pc.Name,
                            CreateOrUpdateInterests = pc.PairedClientPendingChangeSetCreateOrUpdateInterests.Select (cu => new {
                                InterestId = cu.InterestId,
                                        ItemId = cu.Interest.ItemId,
                                        PersonId = cu.Interest.PersonId,
                                        Complete = cu.Interest.Complete,
                                        Due = cu.Interest.Due,
                                        EstimateSeconds = cu.Interest.EstimateSeconds,
                            }),
                            CreateOrUpdateItemEnumeratedAttributes = pc.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes.Select (cu => new {
                                ItemEnumeratedAttributeId = cu.ItemEnumeratedAttributeId,
                                        Name = cu.ItemEnumeratedAttribute.Name,
                                        Notes = cu.ItemEnumeratedAttribute.Notes
                            }),
                            CreateOrUpdateItemEnumeratedAttributesValues = pc.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues.Select (cu => new {
                                ItemEnumeratedAttributeId = cu.ItemEnumeratedAttributeId,
                                        ItemId = cu.ItemId,
                                        Value = cu.ItemEnumeratedAttribute.AttributeValues.Where (av => av.ItemId == cu.ItemId).FirstOrDefault ().EnumerationValueId
                            }),
                            CreateOrUpdateItemEnumerationValues = pc.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues.Select (cu => new {
                                ItemEnumerationValueId = cu.ItemEnumerationValueId,
                                        ItemEnumeratedAttributeId = cu.ItemEnumerationValue.ItemEnumeratedAttributeId,
                                        Name = cu.ItemEnumerationValue.Name,
                            }),
                            CreateOrUpdateItemFreeFormAttributes = pc.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes.Select (cu => new {
                                ItemFreeFormAttributeId = cu.ItemFreeFormAttributeId,
                                        Name = cu.ItemFreeFormAttribute.Name,
                                        Notes = cu.ItemFreeFormAttribute.Notes
                            }),
                            CreateOrUpdateItemFreeFormAttributeValues = pc.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues.Select (cu => new {
                                ItemFreeFormAttributeId = cu.ItemFreeFormAttributeId,
                                        ItemId = cu.ItemId,
                                        Value = cu.ItemFreeFormAttribute.AttributeValues.Where (av => av.ItemId == cu.ItemId).FirstOrDefault ().Value
                            }),
                            CreateOrUpdateItems = pc.PairedClientPendingChangeSetCreateOrUpdateItems.Select (cu => new {
                                ItemId = cu.ItemId,
                                        Name = cu.Item.Name,
                                        Notes = cu.Item.Notes
                            }),
                            CreateOrUpdatePeople = pc.PairedClientPendingChangeSetCreateOrUpdatePeople.Select (cu => new {
                                PersonId = cu.PersonId,
                                        Name = cu.Person.Name,
                                        WentAway = cu.Person.WentAway
                            }),
                            CreateOrUpdatePeriods = pc.PairedClientPendingChangeSetCreateOrUpdatePeriods.Select (cu => new {
                                PeriodId = cu.PeriodId,
                                        ItemId = cu.Period.ItemId,
                                        PersonId = cu.Period.PersonId,
                                        End = cu.Period.End,
                                        Notes = cu.Period.Notes,
                                        Start = cu.Period.Start
                            }),
                }).FirstOrDefaultAsync ().ConfigureAwait (false);

                // FirstOrDefaultAsync yields null when the id is unknown or the row's DeletionTime
                // is set. Checking here, before the second query, stops the method before it reads
                // any deletion data for a client that was not found. Only the first projection's
                // result is checked. The second query uses the same filter and is read directly
                // when the result is built.
                if (pairedClientInfo == null) {
                    // The exception passes straight to the caller, and the using block still
                    // disposes the context. No partial parameters are returned.
                    throw new InvalidOperationException ("Could not find paired client");
                }

                // SQLite's parser can't take all twenty collections in one statement, so the
                // deletions and timers come in a second query.
                var pairedClientDeletions = await c.PairedClients.Where (pc => pc.PairedClientId == pairedClientId && pc.DeletionTime == null).Select (pc => new {
                            DeleteInterests = pc.PairedClientPendingChangeSetDeleteInterests.Select (d => d.InterestId),
                            DeleteItemEnumeratedAttributes = pc.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes.Select (d => d.ItemEnumeratedAttributeId),
                            DeleteItemEnumeratedAttributeValues = pc.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues.Select (d => new {
                                ItemEnumeratedAttributeId = d.ItemEnumeratedAttributeId,
                                        ItemId = d.ItemId
                            }),
                            DeleteItemEnumerationValues = pc.PairedClientPendingChangeSetDeleteItemEnumerationValues.Select (d => d.ItemEnumerationValueId),
                            DeleteItemFreeFormAttributes = pc.PairedClientPendingChangeSetDeleteItemFreeFormAttributes.Select (d => d.ItemFreeFormAttributeId),
                            DeleteItemFreeFormAttributeValues = pc.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues.Select (d => new {
                                ItemFreeFormAttributeId = d.ItemFreeFormAttributeId,
                                        ItemId = d.ItemId
                            }),
                            DeleteItems = pc.PairedClientPendingChangeSetDeleteItems.Select (d => d.ItemId),
                            DeletePeople = pc.PairedClientPendingChangeSetDeletePeople.Select (d => d.PersonId),
                            DeletePeriods = pc.PairedClientPendingChangeSetDeletePeriods.Select (d => d.PeriodId),
                            StartTimingPeriods = pc.PairedClientPendingChangeSetStartTimingPeriods.Select (t => t.PeriodId),
                            StopTimingPeriods = pc.PairedClientPendingChangeSetStopTimingPeriods.Select (t => t.PeriodId),
                }).FirstOrDefaultAsync ().ConfigureAwait (false);

                // Translate database objects into a paired client transactor parameters data structure.
                return (new PairedClientTransactorParameters (pairedClientInfo.ForceRefreshOnNextConnect,
                                                              pairedClientInfo.LastSync,
                                                              pairedClientInfo.Name,
                                                              new PortableChangeSet () {
                                                                  CreateOrUpdateAttributes = pairedClientInfo.CreateOrUpdateItemEnumeratedAttributes.Select (ea => (ea.ItemEnumeratedAttributeId, ea.Name, ea.Notes, true)).Union (pairedClientInfo.CreateOrUpdateItemFreeFormAttributes.Select (ffa => (ffa.ItemFreeFormAttributeId, ffa.Name, ffa.Notes, false))).ToDictionary (a => a.Item1, a => new Attribute (a.Item2, a.Item3, a.Item4)),
                                                                  CreateOrUpdateAttributeValues = pairedClientInfo.CreateOrUpdateItemEnumeratedAttributesValues.Select (eav => (eav.ItemEnumeratedAttributeId, eav.ItemId, (object)eav.Value)).Union (pairedClientInfo.CreateOrUpdateItemFreeFormAttributeValues.Select (ffav => (ffav.ItemFreeFormAttributeId, ffav.ItemId, (object)ffav.Value))).ToDictionary (av => new AttributeObjectCompositeKey (av.Item1, av.Item2), av => av.Item3),
                                                                  CreateOrUpdateEnumerationValues = pairedClientInfo.CreateOrUpdateItemEnumerationValues.ToDictionary (ev => ev.ItemEnumerationValueId, ev => new AttributeCorrelation<EnumerationValue> (ev.ItemEnumeratedAttributeId, new EnumerationValue (ev.Name))),
                                                                  CreateOrUpdateInterests = pairedClientInfo.CreateOrUpdateInterests.ToDictionary (i => i.InterestId, i => new ItemPersonCorrelation<Interest> (i.ItemId, i.PersonId, new Interest (i.Complete == null ? (DateTime? )null : DateTime.SpecifyKind (i.Complete.Value, DateTimeKind.Utc), i.Due == null ? (DateTime? )null : DateTime.SpecifyKind (i.Due.Value, DateTimeKind.Utc), i.EstimateSeconds == null ? (TimeSpan? )null : TimeSpan.FromSeconds ((double)i.EstimateSeconds.Value)))),
                                                                  CreateOrUpdateItems = pairedClientInfo.CreateOrUpdateItems.ToDictionary (i => i.ItemId, i => new Item (i.Name, i.Notes)),
                                                                  CreateOrUpdatePeople = pairedClientInfo.CreateOrUpdatePeople.ToDictionary (p => p.PersonId, p => new Person (p.Name, p.WentAway == null ? (DateTime? )null : DateTime.SpecifyKind (p.WentAway.Value, DateTimeKind.Utc))),
                                                                  CreateOrUpdatePeriods = pairedClientInfo.CreateOrUpdatePeriods.ToDictionary (p => p.PeriodId, p => new ItemPersonCorrelation<Period> (p.ItemId, p.PersonId, new Period (DateTime.SpecifyKind (p.End, DateTimeKind.Utc), DateTime.SpecifyKind (p.Start, DateTimeKind.Utc), p.Notes))),
                                                                  DeleteAttributes = new HashSet<Guid> (pairedClientDeletions.DeleteItemEnumeratedAttributes.Union (pairedClientDeletions.DeleteItemFreeFormAttributes)),
                                                                  DeleteAttributeValues = new HashSet<AttributeObjectCompositeKey> (pairedClientDeletions.DeleteItemEnumeratedAttributeValues.Select (ea => new AttributeObjectCompositeKey (ea.ItemEnumeratedAttributeId, ea.ItemId)).Union (pairedClientDeletions.DeleteItemFreeFormAttributeValues.Select (ffa => new AttributeObjectCompositeKey (ffa.ItemFreeFormAttributeId, ffa.ItemId)))),
                                                                  DeleteEnumerationValues = new HashSet<Guid> (pairedClientDeletions.DeleteItemEnumerationValues),
                                                                  DeleteInterests = new HashSet<Guid> (pairedClientDeletions.DeleteInterests),
                                                                  DeleteItems = new HashSet<Guid> (pairedClientDeletions.DeleteItems),
                                                                  DeletePeople = new HashSet<Guid> (pairedClientDeletions.DeletePeople),
                                                                  DeletePeriods = new HashSet<Guid> (pairedClientDeletions.DeletePeriods),
                                                                  PeriodsStartTiming = new HashSet<Guid> (pairedClientDeletions.StartTimingPeriods),
                                                                  PeriodsStopTiming = new HashSet<Guid> (pairedClientDeletions.StopTimingPeriods),
                }));
            }
        }
    }
}
