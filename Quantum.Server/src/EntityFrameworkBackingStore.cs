/*
 * Writes team data to a database through Entity Framework 6, covering a whole ChangeSet batch and
 * single-field updates to people, paired clients and API access grants. Each public method opens
 * its own TeamContext from CreateTeamContext and disposes it when done. To update a row without
 * loading it, the code builds a stub entity holding the key and the new values, attaches it, and
 * flags only the changed columns as modified. New rows are added with InsertionTime set to the
 * current UTC time. ApplyTeamChangesAsync saves in four rounds, so rows that later rows point to
 * by id are written first. Most deletions are soft (only DeletionTime is set); attribute values
 * and timed periods are removed as rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Security.Cryptography;
using Quantum.Entities;
using Quantum.Server.Data;
using Quantum.Server.Migrations;

namespace Quantum.Server
{
    public partial class EntityFrameworkBackingStore : BackingStore
    {
        /// <summary>
        /// Applies one ChangeSet for a team. For each id, guidUpdates decides between updating an
        /// existing row and inserting a new one. attributeValueUpdates makes the same choice for
        /// attribute values keyed by attribute and object. lastFrameEnumeratedAttributeIds picks
        /// the enumerated or free-form table when deleting, because delete requests carry only ids.
        /// Any null collection in changes is skipped, so an empty ChangeSet still runs four saves
        /// that write nothing.
        /// </summary>
        public override async System.Threading.Tasks.Task ApplyTeamChangesAsync(Guid teamId, ChangeSet changes,
            ImmutableHashSet<AttributeObjectCompositeKey> attributeValueUpdates, ImmutableHashSet<Guid> guidUpdates,
            ImmutableHashSet<Guid> lastFrameEnumeratedAttributeIds)
        {
            using (TeamContext context = CreateTeamContext())
            {
                // Every entity's state is set by hand through Add, Attach, IsModified or State, so
                // the automatic change scan is not needed. On an attached stub, a column that is
                // not flagged IsModified is not written, even if the stub holds a value for it.
                context.Configuration.AutoDetectChangesEnabled = false;

                if (changes.CreateOrUpdateAttributes != null)
                    foreach (KeyValuePair<Guid, global::Quantum.Entities.Attribute> createOrUpdateAttribute in changes
                        .CreateOrUpdateAttributes)
                    {
                        Guid id = createOrUpdateAttribute.Key;
                        global::Quantum.Entities.Attribute attribute = createOrUpdateAttribute.Value;
                        // An id in guidUpdates means the row already exists. The stub is attached
                        // as unchanged, and then only Name and Notes are flagged. The UPDATE
                        // therefore leaves InsertionTime, TeamId and DeletionTime as stored. If
                        // the id is absent, a new row is added for this team.
                        if (guidUpdates.Contains(id))
                        {
                            // IsEnumeration chooses between the enumerated and free-form attribute
                            // tables. The choice is made for both the update and the insert paths.
                            if (attribute.IsEnumeration)
                            {
                                ItemEnumeratedAttribute itemEnumeratedAttribute = new ItemEnumeratedAttribute
                                {
                                    ItemEnumeratedAttributeId = id,
                                    Name = attribute.Name,
                                    Notes = attribute.Notes
                                };
                                // Attach gives the stub the Unchanged state. The two IsModified
                                // flags below then turn it into an UPDATE of just those columns,
                                // keyed by ItemEnumeratedAttributeId.
                                context.ItemEnumeratedAttributes.Attach(itemEnumeratedAttribute);
                                var entityEntry = context.Entry(itemEnumeratedAttribute);
                                entityEntry.Property(e => e.Name).IsModified = true;
                                entityEntry.Property(e => e.Notes).IsModified = true;
                            }
                            else
                            {
                                ItemFreeFormAttribute itemFreeFormAttribute = new ItemFreeFormAttribute
                                {
                                    ItemFreeFormAttributeId = id,
                                    Name = attribute.Name,
                                    Notes = attribute.Notes
                                };
                                // Same partial update as the enumerated branch, against the
                                // free-form attribute table and keyed by ItemFreeFormAttributeId.
                                context.ItemFreeFormAttributes.Attach(itemFreeFormAttribute);
                                var entityEntry = context.Entry(itemFreeFormAttribute);
                                entityEntry.Property(e => e.Name).IsModified = true;
                                entityEntry.Property(e => e.Notes).IsModified = true;
                            }
                        }
                        else if (attribute.IsEnumeration)
                        {
                            // A new enumerated attribute gets the current UTC time and this team's
                            // id. These two columns are set only here and are never rewritten by
                            // the update path above.
                            context.ItemEnumeratedAttributes.Add(new ItemEnumeratedAttribute
                            {
                                InsertionTime = DateTime.UtcNow,
                                ItemEnumeratedAttributeId = id,
                                Name = attribute.Name,
                                Notes = attribute.Notes,
                                TeamId = teamId
                            });
                        }
                        else
                        {
                            // New free-form attributes are stamped the same way as enumerated
                            // ones: UTC insertion time and the given team id.
                            context.ItemFreeFormAttributes.Add(new ItemFreeFormAttribute
                            {
                                InsertionTime = DateTime.UtcNow,
                                ItemFreeFormAttributeId = id,
                                Name = attribute.Name,
                                Notes = attribute.Notes,
                                TeamId = teamId
                            });
                        }
                    }

                if (changes.CreateOrUpdateItems != null)
                    foreach (KeyValuePair<Guid, global::Quantum.Entities.Item> createOrUpdateItem in changes.CreateOrUpdateItems)
                    {
                        Guid id = createOrUpdateItem.Key;
                        global::Quantum.Entities.Item item = createOrUpdateItem.Value;
                        // Items follow the attribute pattern. An update touches only Name and
                        // Notes; an insert also sets InsertionTime and TeamId.
                        if (guidUpdates.Contains(id))
                        {
                            Data.Item item1 = new Data.Item
                            {
                                ItemId = id,
                                Name = item.Name,
                                Notes = item.Notes
                            };
                            context.Items.Attach(item1);
                            var entityEntry = context.Entry(item1);
                            entityEntry.Property(e => e.Name).IsModified = true;
                            entityEntry.Property(e => e.Notes).IsModified = true;
                        }
                        else
                        {
                            context.Items.Add(new Data.Item
                            {
                                InsertionTime = DateTime.UtcNow,
                                ItemId = id,
                                Name = item.Name,
                                Notes = item.Notes,
                                TeamId = teamId
                            });
                        }
                    }

                if (changes.CreateOrUpdatePeople != null)
                    foreach (KeyValuePair<Guid, global::Quantum.Entities.Person> createOrUpdatePerson in changes.CreateOrUpdatePeople)
                    {
                        Guid id = createOrUpdatePerson.Key;
                        global::Quantum.Entities.Person person = createOrUpdatePerson.Value;
                        // Updating a person writes only Name and WentAway. Login, password fields,
                        // IsAdmin and IsEnabled keep their stored values, since they change only
                        // through the Commit methods below.
                        if (guidUpdates.Contains(id))
                        {
                            Data.Person person1 = new Data.Person
                            {
                                Name = person.Name,
                                PersonId = id,
                                WentAway = person.WentAway
                            };
                            context.People.Attach(person1);
                            var entityEntry = context.Entry(person1);
                            entityEntry.Property(e => e.Name).IsModified = true;
                            entityEntry.Property(e => e.WentAway).IsModified = true;
                        }
                        else
                        {
                            // A new person gets generated credentials. The login is a fresh
                            // lowercase Guid string. The password hash comes from PBKDF2
                            // (Rfc2898DeriveBytes) with a 16-byte random salt and 2048 iterations,
                            // over another fresh Guid string that is not kept. The stored hash
                            // therefore matches no known password until CommitPersonPasswordAsync
                            // replaces it.
                            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(Guid.NewGuid().ToString(), 16, 2048))
                            {
                                // The person is created enabled and not an admin. PasswordRounds
                                // and PasswordSalt are read back from the derive object, so they
                                // match the parameters used to produce Password.
                                context.People.Add(new Data.Person
                                {
                                    InsertionTime = DateTime.UtcNow,
                                    IsAdmin = false,
                                    IsEnabled = true,
                                    Login = Guid.NewGuid().ToString().ToLowerInvariant(),
                                    Name = person.Name,
                                    Password = derive.GetBytes(16),
                                    PasswordRounds = derive.IterationCount,
                                    PasswordSalt = derive.Salt,
                                    PersonId = id,
                                    TeamId = teamId,
                                    WentAway = person.WentAway
                                });
                            }
                        }
                    }

                // The first save writes attributes, items and people. The entities added next
                // refer to them by id: enumeration values by ItemEnumeratedAttributeId, interests
                // and periods by ItemId and PersonId.
                await context.SaveChangesAsync().ConfigureAwait(false);

                if (changes.CreateOrUpdateEnumerationValues != null)
                    foreach (KeyValuePair<Guid, AttributeCorrelation<EnumerationValue>>
                        createOrUpdateEnumerationValue in changes.CreateOrUpdateEnumerationValues)
                    {
                        Guid id = createOrUpdateEnumerationValue.Key;
                        AttributeCorrelation<EnumerationValue>
                            attributeCorrelation = createOrUpdateEnumerationValue.Value;
                        // Updating an enumeration value writes only Name.
                        // ItemEnumeratedAttributeId is set only when the value is inserted, so an
                        // update cannot move a value to another attribute.
                        if (guidUpdates.Contains(id))
                        {
                            Data.ItemEnumerationValue itemEnumerationValue = new ItemEnumerationValue
                            {
                                ItemEnumerationValueId = id,
                                Name = attributeCorrelation.CorrelatedEntity.Name
                            };
                            context.ItemEnumerationValues.Attach(itemEnumerationValue);
                            context.Entry(itemEnumerationValue).Property(e => e.Name).IsModified = true;
                        }
                        else
                        {
                            // The new enumeration value is tied to the attribute named in the
                            // correlation. That attribute may have been inserted by the save
                            // above.
                            context.ItemEnumerationValues.Add(new ItemEnumerationValue
                            {
                                InsertionTime = DateTime.UtcNow,
                                ItemEnumeratedAttributeId = attributeCorrelation.AttributeId,
                                ItemEnumerationValueId = id,
                                Name = attributeCorrelation.CorrelatedEntity.Name
                            });
                        }
                    }

                if (changes.CreateOrUpdateInterests != null)
                    foreach (KeyValuePair<Guid, ItemPersonCorrelation<global::Quantum.Entities.Interest>> createOrUpdateInterest in changes
                        .CreateOrUpdateInterests
                    )
                    {
                        Guid id = createOrUpdateInterest.Key;
                        ItemPersonCorrelation<global::Quantum.Entities.Interest> itemPersonCorrelation = createOrUpdateInterest.Value;
                        // Updating an interest writes Complete, Due and EstimateSeconds, but never
                        // ItemId or PersonId. EstimateSeconds is the TimeSpan's TotalSeconds cast
                        // to int, which truncates: an estimate of 90.7 seconds is stored as 90. A
                        // null Estimate stores null.
                        if (guidUpdates.Contains(id))
                        {
                            Data.Interest interest = new Data.Interest
                            {
                                Complete = itemPersonCorrelation.CorrelatedEntity.Complete,
                                Due = itemPersonCorrelation.CorrelatedEntity.Due,
                                EstimateSeconds = (int?) itemPersonCorrelation.CorrelatedEntity.Estimate?.TotalSeconds,
                                InterestId = id
                            };
                            context.Interests.Attach(interest);
                            var entityEntry = context.Entry(interest);
                            entityEntry.Property(e => e.Complete).IsModified = true;
                            entityEntry.Property(e => e.Due).IsModified = true;
                            entityEntry.Property(e => e.EstimateSeconds).IsModified = true;
                        }
                        else
                        {
                            // The insert path sets Estimate rather than EstimateSeconds. It also
                            // records which item and person the interest links.
                            context.Interests.Add(new Data.Interest
                            {
                                Complete = itemPersonCorrelation.CorrelatedEntity.Complete,
                                Due = itemPersonCorrelation.CorrelatedEntity.Due,
                                Estimate = itemPersonCorrelation.CorrelatedEntity.Estimate,
                                InsertionTime = DateTime.UtcNow,
                                InterestId = id,
                                ItemId = itemPersonCorrelation.ItemId,
                                PersonId = itemPersonCorrelation.PersonId
                            });
                        }
                    }

                if (changes.CreateOrUpdatePeriods != null)
                    foreach (KeyValuePair<Guid, ItemPersonCorrelation<global::Quantum.Entities.Period>> createOrUpdatePeriod in changes
                        .CreateOrUpdatePeriods
                    )
                    {
                        Guid id = createOrUpdatePeriod.Key;
                        ItemPersonCorrelation<global::Quantum.Entities.Period> itemPersonCorrelation = createOrUpdatePeriod.Value;
                        // Updating a period writes End, Notes, Start and ItemId, so an update can
                        // move a period to a different item. PersonId is set only on insert.
                        if (guidUpdates.Contains(id))
                        {
                            Data.Period period = new Data.Period
                            {
                                End = itemPersonCorrelation.CorrelatedEntity.End,
                                ItemId = itemPersonCorrelation.ItemId,
                                Notes = itemPersonCorrelation.CorrelatedEntity.Notes,
                                PeriodId = id,
                                Start = itemPersonCorrelation.CorrelatedEntity.Start
                            };
                            context.Periods.Attach(period);
                            var entityEntry = context.Entry(period);
                            entityEntry.Property(e => e.End).IsModified = true;
                            entityEntry.Property(e => e.ItemId).IsModified = true;
                            entityEntry.Property(e => e.Notes).IsModified = true;
                            entityEntry.Property(e => e.Start).IsModified = true;
                        }
                        else
                        {
                            context.Periods.Add(new Data.Period
                            {
                                End = itemPersonCorrelation.CorrelatedEntity.End,
                                InsertionTime = DateTime.UtcNow,
                                ItemId = itemPersonCorrelation.ItemId,
                                Notes = itemPersonCorrelation.CorrelatedEntity.Notes,
                                PeriodId = id,
                                PersonId = itemPersonCorrelation.PersonId,
                                Start = itemPersonCorrelation.CorrelatedEntity.Start
                            });
                        }
                    }

                // The second save writes enumeration values, interests and periods. Attribute
                // values can then refer to enumeration values, and timed-period rows can refer to
                // period ids.
                await context.SaveChangesAsync().ConfigureAwait(false);

                if (changes.CreateOrUpdateAttributeValues != null)
                    foreach (KeyValuePair<AttributeObjectCompositeKey, object> createOrUpdateAttributeValue in changes
                        .CreateOrUpdateAttributeValues
                    )
                    {
                        AttributeObjectCompositeKey attributeCorrelation = createOrUpdateAttributeValue.Key;
                        object attributeValue = createOrUpdateAttributeValue.Value;
                        // A value stored as a boxed Guid is taken to be an enumeration value id
                        // and goes to the enumerated table. Any other value goes to the free-form
                        // table as text. In both cases the row is identified by attribute id plus
                        // ObjectId, which is written into ItemId.
                        if (attributeValueUpdates.Contains(attributeCorrelation))
                        {
                            if (attributeValue is Guid)
                            {
                                Data.ItemEnumeratedAttributeValue itemEnumeratedAttributeValue =
                                    new ItemEnumeratedAttributeValue
                                    {
                                        EnumerationValueId = (Guid) attributeValue,
                                        ItemEnumeratedAttributeId = attributeCorrelation.AttributeId,
                                        ItemId = attributeCorrelation.ObjectId
                                    };
                                context.ItemEnumeratedAttributeValues.Attach(itemEnumeratedAttributeValue);
                                // Only EnumerationValueId is rewritten, so the attribute and item
                                // keys of the stub stay as they are.
                                context.Entry(itemEnumeratedAttributeValue).Property(e => e.EnumerationValueId)
                                    .IsModified = true;
                            }
                            else
                            {
                                // Free-form values are converted with the invariant culture, so
                                // 1.5 is stored as "1.5" whatever the server culture.
                                // Convert.ToString turns a null value into an empty string.
                                ItemFreeFormAttributeValue itemFreeFormAttributeValue = new ItemFreeFormAttributeValue
                                {
                                    ItemFreeFormAttributeId = attributeCorrelation.AttributeId,
                                    ItemId = attributeCorrelation.ObjectId,
                                    Value = Convert.ToString(attributeValue, CultureInfo.InvariantCulture)
                                };
                                context.ItemFreeFormAttributeValues.Attach(itemFreeFormAttributeValue);
                                context.Entry(itemFreeFormAttributeValue).Property(e => e.Value).IsModified = true;
                            }
                        }
                        else if (attributeValue is Guid)
                        {
                            // New enumerated values get an insertion time. The attribute and item
                            // ids come from the composite key.
                            context.ItemEnumeratedAttributeValues.Add(new ItemEnumeratedAttributeValue
                            {
                                EnumerationValueId = (Guid) attributeValue,
                                InsertionTime = DateTime.UtcNow,
                                ItemEnumeratedAttributeId = attributeCorrelation.AttributeId,
                                ItemId = attributeCorrelation.ObjectId
                            });
                        }
                        else
                        {
                            context.ItemFreeFormAttributeValues.Add(new ItemFreeFormAttributeValue
                            {
                                InsertionTime = DateTime.UtcNow,
                                ItemFreeFormAttributeId = attributeCorrelation.AttributeId,
                                ItemId = attributeCorrelation.ObjectId,
                                Value = Convert.ToString(attributeValue, CultureInfo.InvariantCulture)
                            });
                        }
                    }

                // Stopping a timer removes the TimedPeriod row for that PeriodId. The stub is
                // attached and then marked Deleted, which produces a DELETE by key without reading
                // the row first.
                if (changes.PeriodsStopTiming != null)
                    foreach (Guid periodId in changes.PeriodsStopTiming)
                    {
                        TimedPeriod timedPeriod = new TimedPeriod
                        {
                            PeriodId = periodId
                        };

                        context.TimedPeriods.Attach(timedPeriod);
                        context.Entry(timedPeriod).State = System.Data.Entity.EntityState.Deleted;
                    }

                // Starting a timer inserts a TimedPeriod row keyed by the period id, stamped with
                // the current UTC time. Stops are staged before starts, and both are written by
                // the next save.
                if (changes.PeriodsStartTiming != null)
                    foreach (Guid periodId in changes.PeriodsStartTiming)
                    {
                        context.TimedPeriods.Add(new TimedPeriod
                        {
                            InsertionTime = DateTime.UtcNow,
                            PeriodId = periodId
                        });
                    }

                // The third save writes attribute values and timer changes. Deletions are saved
                // last, after everything they could refer to has been created or updated.
                await context.SaveChangesAsync().ConfigureAwait(false);

                // A delete carries only the attribute id, so membership in
                // lastFrameEnumeratedAttributeIds picks the table. Any id not in that set is
                // treated as free-form. Attributes are soft-deleted: only DeletionTime is written,
                // and the row stays.
                if (changes.DeleteAttributes != null)
                    foreach (Guid deletedAttributeId in changes.DeleteAttributes)
                        if (lastFrameEnumeratedAttributeIds.Contains(deletedAttributeId))
                        {
                            ItemEnumeratedAttribute itemEnumeratedAttribute = new ItemEnumeratedAttribute
                            {
                                DeletionTime = DateTime.UtcNow,
                                ItemEnumeratedAttributeId = deletedAttributeId
                            };
                            context.ItemEnumeratedAttributes.Attach(itemEnumeratedAttribute);
                            context.Entry(itemEnumeratedAttribute).Property(e => e.DeletionTime).IsModified = true;
                        }
                        else
                        {
                            ItemFreeFormAttribute itemFreeFormAttribute = new ItemFreeFormAttribute
                            {
                                DeletionTime = DateTime.UtcNow,
                                ItemFreeFormAttributeId = deletedAttributeId
                            };
                            context.ItemFreeFormAttributes.Attach(itemFreeFormAttribute);
                            context.Entry(itemFreeFormAttribute).Property(e => e.DeletionTime).IsModified = true;
                        }

                // Attribute values are removed as rows, identified by attribute id and object id.
                // The table is chosen the same way as for attribute deletes: by whether the
                // attribute id is in lastFrameEnumeratedAttributeIds.
                if (changes.DeleteAttributeValues != null)
                    foreach (AttributeObjectCompositeKey deletedAttributeCorrelation in changes.DeleteAttributeValues)
                        if (lastFrameEnumeratedAttributeIds.Contains(deletedAttributeCorrelation.AttributeId))
                        {
                            ItemEnumeratedAttributeValue itemEnumeratedAttributeValue = new ItemEnumeratedAttributeValue
                            {
                                ItemEnumeratedAttributeId = deletedAttributeCorrelation.AttributeId,
                                ItemId = deletedAttributeCorrelation.ObjectId
                            };
                            context.ItemEnumeratedAttributeValues.Attach(itemEnumeratedAttributeValue);
                            context.Entry(itemEnumeratedAttributeValue).State = System.Data.Entity.EntityState.Deleted;
                        }
                        else
                        {
                            ItemFreeFormAttributeValue itemFreeFormAttributeValue = new ItemFreeFormAttributeValue
                            {
                                ItemFreeFormAttributeId = deletedAttributeCorrelation.AttributeId,
                                ItemId = deletedAttributeCorrelation.ObjectId
                            };
                            context.ItemFreeFormAttributeValues.Attach(itemFreeFormAttributeValue);
                            context.Entry(itemFreeFormAttributeValue).State = System.Data.Entity.EntityState.Deleted;
                        }

                // Enumeration values, interests, items, people and periods below are all
                // soft-deleted the same way. A stub with only the key and DeletionTime is
                // attached, and just that column is flagged.
                if (changes.DeleteEnumerationValues != null)
                    foreach (Guid deletedEnumerationValueId in changes.DeleteEnumerationValues)
                    {
                        Data.ItemEnumerationValue itemEnumerationValue = new ItemEnumerationValue
                        {
                            DeletionTime = DateTime.UtcNow,
                            ItemEnumerationValueId = deletedEnumerationValueId
                        };
                        context.ItemEnumerationValues.Attach(itemEnumerationValue);
                        context.Entry(itemEnumerationValue).Property(e => e.DeletionTime).IsModified = true;
                    }

                if (changes.DeleteInterests != null)
                    foreach (Guid deletedInterestId in changes.DeleteInterests)
                    {
                        Data.Interest interest = new Data.Interest
                        {
                            DeletionTime = DateTime.UtcNow,
                            InterestId = deletedInterestId
                        };
                        context.Interests.Attach(interest);
                        context.Entry(interest).Property(e => e.DeletionTime).IsModified = true;
                    }

                if (changes.DeleteItems != null)
                    foreach (Guid deletedItemId in changes.DeleteItems)
                    {
                        Data.Item item = new Data.Item
                        {
                            DeletionTime = DateTime.UtcNow,
                            ItemId = deletedItemId
                        };
                        context.Items.Attach(item);
                        context.Entry(item).Property(e => e.DeletionTime).IsModified = true;
                    }

                // Soft-deleting a person sets only DeletionTime. IsEnabled, login and password
                // columns are left as stored.
                if (changes.DeletePeople != null)
                    foreach (Guid deletedPersonId in changes.DeletePeople)
                    {
                        Data.Person person = new Data.Person
                        {
                            DeletionTime = DateTime.UtcNow,
                            PersonId = deletedPersonId
                        };
                        context.People.Attach(person);
                        context.Entry(person).Property(e => e.DeletionTime).IsModified = true;
                    }

                if (changes.DeletePeriods != null)
                    foreach (Guid deletedPeriodId in changes.DeletePeriods)
                    {
                        Data.Period period = new Data.Period
                        {
                            DeletionTime = DateTime.UtcNow,
                            PeriodId = deletedPeriodId
                        };
                        context.Periods.Attach(period);
                        context.Entry(period).Property(e => e.DeletionTime).IsModified = true;
                    }

                // The final save writes all deletions. This method opens no transaction around its
                // four saves, so a failure here does not by itself undo what the earlier saves
                // wrote.
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Creates a DbMigrator from Migrations.Configuration. If it reports any pending
        /// migrations, it applies all of them up to the latest. This runs synchronously; with
        /// nothing pending, the database is not changed.
        /// </summary>
        private void CheckMigration()
        {
            DbMigrator migrator = new DbMigrator(new Migrations.Configuration());
            if (migrator.GetPendingMigrations().Any())
                migrator.Update();
        }

        /// <summary>
        /// Renames an API access grant without loading it: the stub carries the id and the new
        /// name, and only Name is flagged. If no row has that id, the UPDATE affects zero rows, and
        /// Entity Framework 6 reports that as a DbUpdateConcurrencyException.
        /// </summary>
        public override async System.Threading.Tasks.Task CommitApiAccessGrantNameAsync(Guid apiAccessGrantId,
            string name)
        {
            using (TeamContext context = CreateTeamContext())
            {
                ApiAccessGrant apiAccessGrant = new ApiAccessGrant {ApiAccessGrantId = apiAccessGrantId, Name = name};
                context.ApiAccessGrants.Attach(apiAccessGrant);
                context.Entry(apiAccessGrant).Property(e => e.Name).IsModified = true;
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Sets only ForceRefreshOnNextConnect on the paired client, using the same attach-and-flag
        /// pattern. Other columns of the client are not written.
        /// </summary>
        public override async System.Threading.Tasks.Task CommitPairedClientForceRefreshOnNextConnectAsync(
            Guid pairedClientId, bool forceRefreshOnNextConnect)
        {
            using (TeamContext context = CreateTeamContext())
            {
                PairedClient pairedClient =
                    new PairedClient
                    {
                        PairedClientId = pairedClientId, ForceRefreshOnNextConnect = forceRefreshOnNextConnect
                    };
                context.PairedClients.Attach(pairedClient);
                context.Entry(pairedClient).Property(e => e.ForceRefreshOnNextConnect).IsModified = true;
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Writes only LastSync for the paired client. Its pending change set is not touched;
        /// CommitPairedClientLastSyncAndPendingChangeSetAsync updates both.
        /// </summary>
        public override async System.Threading.Tasks.Task CommitPairedClientLastSyncAsync(Guid pairedClientId,
            DateTime lastSync)
        {
            using (TeamContext context = CreateTeamContext())
            {
                PairedClient pairedClient = new PairedClient {PairedClientId = pairedClientId, LastSync = lastSync};
                context.PairedClients.Attach(pairedClient);
                context.Entry(pairedClient).Property(e => e.LastSync).IsModified = true;
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Updates LastSync and the pending change set with a single SaveChangesAsync. Entity
        /// Framework runs one save in one transaction, so both are written or neither is.
        /// </summary>
        public override async System.Threading.Tasks.Task CommitPairedClientLastSyncAndPendingChangeSetAsync(
            Guid pairedClientId, DateTime lastSync,
            Transport.PortableChangeSet from, Transport.PortableChangeSet to, 
            ImmutableHashSet<Guid> enumeratedAttributeIds)
        {
            using (TeamContext context = CreateTeamContext())
            {
                PairedClient pairedClient = new PairedClient {PairedClientId = pairedClientId, LastSync = lastSync};
                context.PairedClients.Attach(pairedClient);
                context.Entry(pairedClient).Property(e => e.LastSync).IsModified = true;

                // The helper receives the same context. Whatever it tracks there is written by the
                // save below, together with the LastSync update staged above.
                StageCommitPairedClientPendingChangeSet(context, pairedClientId, @from, to, enumeratedAttributeIds);

                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        public override async System.Threading.Tasks.Task CommitPairedClientNameAsync(Guid pairedClientId, string name)
        {
            using (TeamContext context = CreateTeamContext())
            {
                PairedClient pairedClient = new PairedClient {PairedClientId = pairedClientId, Name = name};
                context.PairedClients.Attach(pairedClient);
                context.Entry(pairedClient).Property(e => e.Name).IsModified = true;
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Same staging as the method above, but without changing LastSync. The helper's tracked
        /// changes are written by the single save that follows.
        /// </summary>
        public override async System.Threading.Tasks.Task CommitPairedClientPendingChangeSetAsync(Guid pairedClientId,
            Transport.PortableChangeSet from, 
            Transport.PortableChangeSet to, ImmutableHashSet<Guid> enumeratedAttributeIds)
        {
            using (TeamContext context = CreateTeamContext())
            {
                StageCommitPairedClientPendingChangeSet(context, pairedClientId, @from, to, enumeratedAttributeIds);
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Sets only the IsAdmin column of the person. Name, login, password fields and IsEnabled
        /// keep their stored values.
        /// </summary>
        public override async System.Threading.Tasks.Task CommitPersonIsAdminAsync(Guid personId, bool isAdmin)
        {
            using (TeamContext context = CreateTeamContext())
            {
                Data.Person person = new Data.Person {PersonId = personId, IsAdmin = isAdmin};
                context.People.Attach(person);
                context.Entry(person).Property(e => e.IsAdmin).IsModified = true;
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Sets only IsEnabled. A person created by ApplyTeamChangesAsync starts enabled, so this
        /// is the way to switch one off or back on.
        /// </summary>
        public override async System.Threading.Tasks.Task CommitPersonIsEnabledAsync(Guid personId, bool isEnabled)
        {
            using (TeamContext context = CreateTeamContext())
            {
                Data.Person person = new Data.Person {PersonId = personId, IsEnabled = isEnabled};
                context.People.Attach(person);
                context.Entry(person).Property(e => e.IsEnabled).IsModified = true;
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Replaces the login string. ApplyTeamChangesAsync gives every new person a random Guid
        /// login, which this method overwrites. The login is stored exactly as passed; unlike the
        /// generated login, it is not lowercased here.
        /// </summary>
        public override async System.Threading.Tasks.Task CommitPersonLoginAsync(Guid personId, string login)
        {
            using (TeamContext context = CreateTeamContext())
            {
                Data.Person person = new Data.Person {PersonId = personId, Login = login};
                context.People.Attach(person);
                context.Entry(person).Property(e => e.Login).IsModified = true;
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Stores a password hash that the caller has already derived. Hash, iteration count and
        /// salt are flagged together, so the three columns always change as a set and never mix
        /// values from two different derivations.
        /// </summary>
        public override async System.Threading.Tasks.Task CommitPersonPasswordAsync(Guid personId, byte[] password,
            int passwordRounds, byte[] passwordSalt)
        {
            using (TeamContext context = CreateTeamContext())
            {
                Data.Person person = new Data.Person
                {
                    PersonId = personId,
                    Password = password,
                    PasswordRounds = passwordRounds,
                    PasswordSalt = passwordSalt
                };
                context.People.Attach(person);
                var entityEntry = context.Entry(person);
                entityEntry.Property(e => e.Password).IsModified = true;
                entityEntry.Property(e => e.PasswordRounds).IsModified = true;
                entityEntry.Property(e => e.PasswordSalt).IsModified = true;
                await context.SaveChangesAsync().ConfigureAwait(false);
            }
        }
    }
}
