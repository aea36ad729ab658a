/*
 * Stages, on the Entity Framework context, the changes needed to turn one paired client's stored
 * pending change set from the `from` state into the `to` state, without saving anything. For each
 * category of change, keys found in `from` but not in `to` become key-only stub rows that are
 * attached and marked Deleted. Keys found in `to` but not in `from` become new rows added with an
 * InsertionTime. Keys present in both are left alone. Attribute and attribute-value categories are
 * split between enumerated and free-form tables by membership in `enumeratedAttributeIds`, and
 * nothing reaches the database until the context is saved.
 */
using Quantum.Server.Data;
using Quantum.Entities;
using Quantum.Transport;
using System.Data.Entity;
using System.Linq;
using System.Collections.Immutable;
using System;

namespace Quantum.Server
{
	#region 'EntityFrameworkBackingStore' Class Definition

	public partial class EntityFrameworkBackingStore : BackingStore
	{
	    #region Methods

		#region Private Methods

		/// <summary>
		/// Stages the committing of paired client pending change set.
		/// </summary>
		/// <param name="context">Context.</param>
		/// <param name="pairedClientId">Paired client Id.</param>
		/// <param name="from">From.</param>
		/// <param name="to">To.</param>
		private static void StageCommitPairedClientPendingChangeSet(TeamContext context, Guid pairedClientId, PortableChangeSet from, PortableChangeSet to, ImmutableHashSet<Guid> enumeratedAttributeIds)
		{
			// Each removal loop computes `from` minus `to` with LINQ `Except`, which yields
			// distinct keys only. A null change set or a null dictionary counts as empty, so a
			// null `from` removes nothing and a null `to` removes every key in `from`. For
			// example, if `from` has keys {A, B} and `to` has {B, C}, only A is deleted here, and
			// C is added by the block that starts at `immutableCreateOrUpdateAttributeIdsAdded`. B
			// is untouched and keeps its stored row and its original InsertionTime.
			foreach(Guid createOrUpdateAttributeId in (from?.CreateOrUpdateAttributes?.Keys ?? Enumerable.Empty<Guid>()).Except(to?.CreateOrUpdateAttributes?.Keys ?? Enumerable.Empty<Guid>()))
			{
				// The attribute id alone chooses the table, so `enumeratedAttributeIds` must be
				// non-null and must list every enumerated attribute. If an enumerated id is
				// missing from it, the method targets the free-form table for that attribute
				// instead.
				if(enumeratedAttributeIds.Contains(createOrUpdateAttributeId))
					{
						// Only the key properties are set on this stub. The delete is therefore
						// issued by key, and the existing row never has to be loaded first.
						PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute pairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute = new PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute
						{
							ItemEnumeratedAttributeId = createOrUpdateAttributeId,
							PairedClientId = pairedClientId
						};
						// Attaching puts the stub into the context as Unchanged, and the next line
						// switches it to Deleted. In Entity Framework 6, Attach throws if the
						// context already tracks another entity with the same key, so this method
						// expects those rows not to have been loaded into the same context.
						context.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes.Attach( pairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute );
						// When the context is saved, a stub marked Deleted becomes a DELETE by
						// key. If no matching row exists, Entity Framework 6 reports zero affected
						// rows as a concurrency failure, so `from` must match what is actually
						// stored for this paired client.
						context.Entry(pairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute).State = System.Data.Entity.EntityState.Deleted;
					}
					else
					{
						// A free-form attribute uses the same key-only stub pattern as the
						// enumerated branch, but is keyed by ItemFreeFormAttributeId.
						PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute pairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute = new PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute
						{
							ItemFreeFormAttributeId = createOrUpdateAttributeId,
							PairedClientId = pairedClientId
						};
						context.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes.Attach( pairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute );
						context.Entry(pairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute).State = System.Data.Entity.EntityState.Deleted;
					}
			}

			// Attribute-value keys pair an attribute id with an object id. `Except` compares them
			// with the default equality comparer for AttributeObjectCompositeKey, so keys only
			// match across `from` and `to` if that type defines equality by value.
			foreach(AttributeObjectCompositeKey createOrUpdateAttributeValue in (from?.CreateOrUpdateAttributeValues?.Keys ?? Enumerable.Empty<AttributeObjectCompositeKey>()).Except(to?.CreateOrUpdateAttributeValues?.Keys ?? Enumerable.Empty<AttributeObjectCompositeKey>()))
			{			
				// Routing uses the AttributeId half of the composite key. The ObjectId half only
				// becomes the ItemId column of the row.
				if(enumeratedAttributeIds.Contains(createOrUpdateAttributeValue.AttributeId))
				{
					// Attribute-value rows are keyed by three values: the attribute id, the item
					// id and the paired client id. All three must be set for the stub to match the
					// stored row.
					PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue pairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue = new PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue
					{
						ItemEnumeratedAttributeId = createOrUpdateAttributeValue.AttributeId,
						ItemId = createOrUpdateAttributeValue.ObjectId,
						PairedClientId = pairedClientId
					};
					context.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues.Attach( pairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue );
					context.Entry(pairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue).State = System.Data.Entity.EntityState.Deleted;
				}
				else
				{
				   	// The free-form value stub mirrors the enumerated one, with the attribute id
				   	// stored in ItemFreeFormAttributeId.
				   	PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue pairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue  = new PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue
					{
					  	ItemFreeFormAttributeId = createOrUpdateAttributeValue.AttributeId,
						ItemId = createOrUpdateAttributeValue.ObjectId,
						PairedClientId = pairedClientId
					};
				  	context.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues.Attach( pairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue );
				  	context.Entry(pairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue).State = System.Data.Entity.EntityState.Deleted;
				}
			}
			
			// Enumeration values, interests, items, people and periods have a single table each,
			// so these loops do no routing and only diff the dictionary keys.
			foreach(Guid createOrUpdateEnumerationValueId in (from?.CreateOrUpdateEnumerationValues?.Keys ?? Enumerable.Empty<Guid>()).Except(to?.CreateOrUpdateEnumerationValues?.Keys ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue pairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue = new PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue
				{
					ItemEnumerationValueId = createOrUpdateEnumerationValueId,
					PairedClientId = pairedClientId
				};
				// This is the same attach-then-mark-Deleted pair as above. Removing either line
				// would leave the stub untracked or Unchanged, and the stale row would survive the
				// save.
				context.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues.Attach( pairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue );
				context.Entry(pairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue).State = System.Data.Entity.EntityState.Deleted;
			}
		
			// Interest ids that `to` no longer creates or updates are removed from this paired
			// client's pending set.
			foreach(Guid createOrUpdateInterestId in (from?.CreateOrUpdateInterests?.Keys ?? Enumerable.Empty<Guid>()).Except(to?.CreateOrUpdateInterests?.Keys ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetCreateOrUpdateInterest pairedClientPendingChangeSetCreateOrUpdateInterest = new PairedClientPendingChangeSetCreateOrUpdateInterest
				{
					InterestId = createOrUpdateInterestId,
					PairedClientId = pairedClientId
				};
				context.PairedClientPendingChangeSetCreateOrUpdateInterests.Attach( pairedClientPendingChangeSetCreateOrUpdateInterest );
				context.Entry(pairedClientPendingChangeSetCreateOrUpdateInterest).State = System.Data.Entity.EntityState.Deleted;
			}

			// Item ids that `to` no longer creates or updates are staged for deletion.
			foreach(Guid createOrUpdateItemId in (from?.CreateOrUpdateItems?.Keys ?? Enumerable.Empty<Guid>()).Except(to?.CreateOrUpdateItems?.Keys ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetCreateOrUpdateItem pairedClientPendingChangeSetCreateOrUpdateItem = new PairedClientPendingChangeSetCreateOrUpdateItem
				{
					ItemId = createOrUpdateItemId,
					PairedClientId = pairedClientId
				};
				context.PairedClientPendingChangeSetCreateOrUpdateItems.Attach( pairedClientPendingChangeSetCreateOrUpdateItem );
				context.Entry(pairedClientPendingChangeSetCreateOrUpdateItem).State = System.Data.Entity.EntityState.Deleted;
			}
		
			// Person ids that `to` no longer creates or updates are staged for deletion.
			foreach(Guid createOrUpdatePersonId in (from?.CreateOrUpdatePeople?.Keys ?? Enumerable.Empty<Guid>()).Except(to?.CreateOrUpdatePeople?.Keys ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetCreateOrUpdatePerson pairedClientPendingChangeSetCreateOrUpdatePerson = new PairedClientPendingChangeSetCreateOrUpdatePerson
				{
					PairedClientId = pairedClientId,
					PersonId = createOrUpdatePersonId
				};
				context.PairedClientPendingChangeSetCreateOrUpdatePeople.Attach( pairedClientPendingChangeSetCreateOrUpdatePerson );
				context.Entry(pairedClientPendingChangeSetCreateOrUpdatePerson).State = System.Data.Entity.EntityState.Deleted;
			}
		
			// Period ids that `to` no longer creates or updates are staged for deletion.
			foreach(Guid createOrUpdatePeriodId in (from?.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>()).Except(to?.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetCreateOrUpdatePeriod pairedClientPendingChangeSetCreateOrUpdatePeriod = new PairedClientPendingChangeSetCreateOrUpdatePeriod
				{
					PairedClientId = pairedClientId,
					PeriodId = createOrUpdatePeriodId
				};
				context.PairedClientPendingChangeSetCreateOrUpdatePeriods.Attach( pairedClientPendingChangeSetCreateOrUpdatePeriod );
				context.Entry(pairedClientPendingChangeSetCreateOrUpdatePeriod).State = System.Data.Entity.EntityState.Deleted;
			}
		
			// The delete categories are enumerated directly rather than through `.Keys`, so they
			// are plain id sequences. The null-conditional operator guards only the change set
			// itself here, not the collection's members.
			foreach(Guid deleteAttributeId in (from?.DeleteAttributes ?? Enumerable.Empty<Guid>()).Except(to?.DeleteAttributes ?? Enumerable.Empty<Guid>()))
			{
				// Deleted attributes are split between the enumerated and free-form delete tables
				// by the same membership test used for create-or-update attributes.
				if(enumeratedAttributeIds.Contains(deleteAttributeId))
				{
					PairedClientPendingChangeSetDeleteItemEnumeratedAttribute pairedClientPendingChangeSetDeleteItemEnumeratedAttribute = new PairedClientPendingChangeSetDeleteItemEnumeratedAttribute
					{
						ItemEnumeratedAttributeId = deleteAttributeId,
						PairedClientId = pairedClientId
					};
					context.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes.Attach( pairedClientPendingChangeSetDeleteItemEnumeratedAttribute );
					context.Entry(pairedClientPendingChangeSetDeleteItemEnumeratedAttribute).State = System.Data.Entity.EntityState.Deleted;
				}
				else
				{
					PairedClientPendingChangeSetDeleteItemFreeFormAttribute pairedClientPendingChangeSetDeleteItemFreeFormAttribute = new PairedClientPendingChangeSetDeleteItemFreeFormAttribute
					{
						ItemFreeFormAttributeId = deleteAttributeId,
						PairedClientId = pairedClientId
					};
					context.PairedClientPendingChangeSetDeleteItemFreeFormAttributes.Attach( pairedClientPendingChangeSetDeleteItemFreeFormAttribute );
					context.Entry(pairedClientPendingChangeSetDeleteItemFreeFormAttribute).State = System.Data.Entity.EntityState.Deleted;
				}
			}
			
			// Attribute-value deletions are diffed on the whole composite key, so the same
			// attribute on a different object counts as a separate entry.
			foreach(AttributeObjectCompositeKey deleteAttributeValue in (from?.DeleteAttributeValues ?? Enumerable.Empty<AttributeObjectCompositeKey>()).Except(to?.DeleteAttributeValues ?? Enumerable.Empty<AttributeObjectCompositeKey>()))
			{
				if(enumeratedAttributeIds.Contains(deleteAttributeValue.AttributeId))
				{
					PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue pairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue = new PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue
					{
						ItemEnumeratedAttributeId = deleteAttributeValue.AttributeId,
						ItemId = deleteAttributeValue.ObjectId,
						PairedClientId = pairedClientId,
					};
					context.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues.Attach( pairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue );
					context.Entry(pairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue).State = System.Data.Entity.EntityState.Deleted;
				}
				else
				{
					// The trailing comma in the initializer is legal C# and has no effect.
					PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue pairedClientPendingChangeSetDeleteItemFreeFormAttributeValue = new PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue
					{
						ItemFreeFormAttributeId = deleteAttributeValue.AttributeId,
						ItemId = deleteAttributeValue.ObjectId,
						PairedClientId = pairedClientId,
					};
					context.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues.Attach( pairedClientPendingChangeSetDeleteItemFreeFormAttributeValue );
					context.Entry(pairedClientPendingChangeSetDeleteItemFreeFormAttributeValue).State = System.Data.Entity.EntityState.Deleted;
				}
			}
			
			// Enumeration-value deletions present only in `from` are staged for deletion.
			foreach(Guid deleteEnumerationValueId in (from?.DeleteEnumerationValues ?? Enumerable.Empty<Guid>()).Except(to?.DeleteEnumerationValues ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetDeleteItemEnumerationValue pairedClientPendingChangeSetDeleteItemEnumerationValue = new PairedClientPendingChangeSetDeleteItemEnumerationValue
				{
					ItemEnumerationValueId = deleteEnumerationValueId,
					PairedClientId = pairedClientId
				};
				context.PairedClientPendingChangeSetDeleteItemEnumerationValues.Attach( pairedClientPendingChangeSetDeleteItemEnumerationValue );
				context.Entry(pairedClientPendingChangeSetDeleteItemEnumerationValue).State = System.Data.Entity.EntityState.Deleted;
			}
		
			// Interest deletions present only in `from` are staged for deletion.
			foreach(Guid deleteInterestId in (from?.DeleteInterests ?? Enumerable.Empty<Guid>()).Except(to?.DeleteInterests ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetDeleteInterest pairedClientPendingChangeSetDeleteInterest = new PairedClientPendingChangeSetDeleteInterest
				{
					InterestId = deleteInterestId,
					PairedClientId = pairedClientId
				};
				context.PairedClientPendingChangeSetDeleteInterests.Attach( pairedClientPendingChangeSetDeleteInterest );
				context.Entry(pairedClientPendingChangeSetDeleteInterest).State = System.Data.Entity.EntityState.Deleted;
			}

			// Item deletions present only in `from` are staged for deletion.
			foreach(Guid deleteItemId in (from?.DeleteItems ?? Enumerable.Empty<Guid>()).Except(to?.DeleteItems ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetDeleteItem pairedClientPendingChangeSetDeleteItem = new PairedClientPendingChangeSetDeleteItem
				{
					ItemId = deleteItemId,
					PairedClientId = pairedClientId
				};
				context.PairedClientPendingChangeSetDeleteItems.Attach( pairedClientPendingChangeSetDeleteItem );
				context.Entry(pairedClientPendingChangeSetDeleteItem).State = System.Data.Entity.EntityState.Deleted;
			}
		
			// Person deletions present only in `from` are staged for deletion.
			foreach(Guid deletePersonId in (from?.DeletePeople ?? Enumerable.Empty<Guid>()).Except(to?.DeletePeople ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetDeletePerson pairedClientPendingChangeSetDeletePerson = new PairedClientPendingChangeSetDeletePerson
				{
					PairedClientId = pairedClientId,
					PersonId = deletePersonId
				};
				context.PairedClientPendingChangeSetDeletePeople.Attach( pairedClientPendingChangeSetDeletePerson );
				context.Entry(pairedClientPendingChangeSetDeletePerson).State = System.Data.Entity.EntityState.Deleted;
			}
		
			// Period deletions present only in `from` are staged for deletion.
			foreach(Guid deletePeriodId in (from?.DeletePeriods ?? Enumerable.Empty<Guid>()).Except(to?.DeletePeriods ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetDeletePeriod pairedClientPendingChangeSetDeletePeriod = new PairedClientPendingChangeSetDeletePeriod
				{
					PairedClientId = pairedClientId,
					PeriodId = deletePeriodId
				};
				context.PairedClientPendingChangeSetDeletePeriods.Attach( pairedClientPendingChangeSetDeletePeriod );
				context.Entry(pairedClientPendingChangeSetDeletePeriod).State = System.Data.Entity.EntityState.Deleted;
			}
		
			// Start-timing entries are kept per period and paired client. A period that was
			// starting in `from` but not in `to` has its row staged for deletion.
			foreach(Guid startTimingPeriodId in (from?.PeriodsStartTiming ?? Enumerable.Empty<Guid>()).Except(to?.PeriodsStartTiming ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetStartTimingPeriod pairedClientPendingChangeSetStartTimingPeriod = new PairedClientPendingChangeSetStartTimingPeriod
				{
					PairedClientId = pairedClientId,
					PeriodId = startTimingPeriodId
				};
				context.PairedClientPendingChangeSetStartTimingPeriods.Attach( pairedClientPendingChangeSetStartTimingPeriod );
				context.Entry(pairedClientPendingChangeSetStartTimingPeriod).State = System.Data.Entity.EntityState.Deleted;
			}
			
			// Stop-timing entries are handled the same way as start-timing entries. This is the
			// last removal loop, so every stale row is staged before any new row is added.
			foreach(Guid stopTimingPeriodId in (from?.PeriodsStopTiming ?? Enumerable.Empty<Guid>()).Except(to?.PeriodsStopTiming ?? Enumerable.Empty<Guid>()))
			{
				PairedClientPendingChangeSetStopTimingPeriod pairedClientPendingChangeSetStopTimingPeriod = new PairedClientPendingChangeSetStopTimingPeriod
				{
					PairedClientId = pairedClientId,
					PeriodId = stopTimingPeriodId
				};
		 		context.PairedClientPendingChangeSetStopTimingPeriods.Attach( pairedClientPendingChangeSetStopTimingPeriod );
				context.Entry(pairedClientPendingChangeSetStopTimingPeriod).State = System.Data.Entity.EntityState.Deleted;
			}

			// The additions run the difference the other way, `to` minus `from`. Because the two
			// differences are disjoint, no key is both deleted and added in one call. The result
			// is materialized once because the two AddRange calls below each filter it. With
			// `from` {A, B} and `to` {B, C}, this array holds only C.
			ImmutableArray<Guid> immutableCreateOrUpdateAttributeIdsAdded = (to?.CreateOrUpdateAttributes?.Keys ?? Enumerable.Empty<Guid>()).Except(from?.CreateOrUpdateAttributes?.Keys ?? Enumerable.Empty<Guid>()).ToImmutableArray();
			// `Select` is lazy, so `DateTime.UtcNow` is read per row while AddRange enumerates.
			// Rows added in one call can therefore carry slightly different InsertionTime values.
			// Stubs staged for deletion never set InsertionTime because only their keys matter.
			context.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributes.AddRange(immutableCreateOrUpdateAttributeIdsAdded.Where(createOrUpdateAttributeId => enumeratedAttributeIds.Contains(createOrUpdateAttributeId)).Select(createOrUpdateAttributeId => new PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttribute
			{
				InsertionTime = DateTime.UtcNow,
				ItemEnumeratedAttributeId = createOrUpdateAttributeId,
				PairedClientId = pairedClientId
			}));
			// This filter is the exact complement of the previous one. Together they place each
			// added attribute id in exactly one of the two tables.
			context.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributes.AddRange(immutableCreateOrUpdateAttributeIdsAdded.Where(createOrUpdateAttributeId => !enumeratedAttributeIds.Contains(createOrUpdateAttributeId)).Select(createOrUpdateAttributeId => new PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttribute
			{
				InsertionTime = DateTime.UtcNow,
				ItemFreeFormAttributeId = createOrUpdateAttributeId,
				PairedClientId = pairedClientId
			}));

			// Attribute-value keys added in `to` are materialized for the same reason as the
			// attribute ids: two filtered AddRange calls read them.
			ImmutableArray<AttributeObjectCompositeKey> immutableCreateOrUpdateAttributeValueKeysAdded = (to?.CreateOrUpdateAttributeValues?.Keys ?? Enumerable.Empty<AttributeObjectCompositeKey>()).Except(from?.CreateOrUpdateAttributeValues?.Keys ?? Enumerable.Empty<AttributeObjectCompositeKey>()).ToImmutableArray();
			// The enumerated value rows take the attribute id and the object id from the composite
			// key, plus the paired client id.
			context.PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValues.AddRange(immutableCreateOrUpdateAttributeValueKeysAdded.Where(createOrUpdateAttributeValueKey => enumeratedAttributeIds.Contains(createOrUpdateAttributeValueKey.AttributeId)).Select(createOrUpdateAttributeValueKey => new PairedClientPendingChangeSetCreateOrUpdateItemEnumeratedAttributeValue
			{
				InsertionTime = DateTime.UtcNow,
				ItemEnumeratedAttributeId = createOrUpdateAttributeValueKey.AttributeId,
				ItemId = createOrUpdateAttributeValueKey.ObjectId,
				PairedClientId = pairedClientId
			}));
			// Free-form value rows take the remaining keys, those whose attribute is not
			// enumerated.
			context.PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValues.AddRange(immutableCreateOrUpdateAttributeValueKeysAdded.Where(createOrUpdateAttributeValueKey => !enumeratedAttributeIds.Contains(createOrUpdateAttributeValueKey.AttributeId)).Select(createOrUpdateAttributeValueKey => new PairedClientPendingChangeSetCreateOrUpdateItemFreeFormAttributeValue
			{
				InsertionTime = DateTime.UtcNow,
				ItemFreeFormAttributeId = createOrUpdateAttributeValueKey.AttributeId,
				ItemId = createOrUpdateAttributeValueKey.ObjectId,
				PairedClientId = pairedClientId
			}));
			
			// Enumeration values new in `to` are added directly, without routing. A null `to` adds
			// nothing.
			context.PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValues.AddRange((to?.CreateOrUpdateEnumerationValues?.Keys ?? Enumerable.Empty<Guid>()).Except(from?.CreateOrUpdateEnumerationValues?.Keys ?? Enumerable.Empty<Guid>()).Select(createOrUpdateEnumerationValueId => new PairedClientPendingChangeSetCreateOrUpdateItemEnumerationValue
			{
				InsertionTime = DateTime.UtcNow,
				ItemEnumerationValueId = createOrUpdateEnumerationValueId,
				PairedClientId = pairedClientId
			}));

			// Interests new in `to` are added with the current UTC time.
			context.PairedClientPendingChangeSetCreateOrUpdateInterests.AddRange((to?.CreateOrUpdateInterests?.Keys ?? Enumerable.Empty<Guid>()).Except(from?.CreateOrUpdateInterests?.Keys ?? Enumerable.Empty<Guid>()).Select(createOrUpdateInterestId => new PairedClientPendingChangeSetCreateOrUpdateInterest
			{
				InsertionTime = DateTime.UtcNow,
				InterestId = createOrUpdateInterestId,
				PairedClientId = pairedClientId
			}));

			// Items new in `to` are added with the current UTC time.
			context.PairedClientPendingChangeSetCreateOrUpdateItems.AddRange((to?.CreateOrUpdateItems?.Keys ?? Enumerable.Empty<Guid>()).Except(from?.CreateOrUpdateItems?.Keys ?? Enumerable.Empty<Guid>()).Select(createOrUpdateItemId => new PairedClientPendingChangeSetCreateOrUpdateItem
			{
				InsertionTime = DateTime.UtcNow,
				ItemId = createOrUpdateItemId,
				PairedClientId = pairedClientId
			}));
			
			// People new in `to` are added with the current UTC time.
			context.PairedClientPendingChangeSetCreateOrUpdatePeople.AddRange((to?.CreateOrUpdatePeople?.Keys ?? Enumerable.Empty<Guid>()).Except(from?.CreateOrUpdatePeople?.Keys ?? Enumerable.Empty<Guid>()).Select(createOrUpdatePersonId => new PairedClientPendingChangeSetCreateOrUpdatePerson
			{
				InsertionTime = DateTime.UtcNow,
				PairedClientId = pairedClientId,
				PersonId = createOrUpdatePersonId
			}));
			
			// Periods new in `to` are added with the current UTC time.
			context.PairedClientPendingChangeSetCreateOrUpdatePeriods.AddRange((to?.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>()).Except(from?.CreateOrUpdatePeriods?.Keys ?? Enumerable.Empty<Guid>()).Select(createOrUpdatePeriodId => new PairedClientPendingChangeSetCreateOrUpdatePeriod
			{
				InsertionTime = DateTime.UtcNow,
				PairedClientId = pairedClientId,
				PeriodId = createOrUpdatePeriodId
			}));
			
			// Delete-attribute ids new in `to` are materialized once so that the enumerated and
			// free-form filters share a single `Except` result.
			ImmutableArray<Guid> immutableDeleteAttributeIdsAdded = (to?.DeleteAttributes ?? Enumerable.Empty<Guid>()).Except(from?.DeleteAttributes ?? Enumerable.Empty<Guid>()).ToImmutableArray();
			// Enumerated delete-attribute rows are added for ids that appear in
			// `enumeratedAttributeIds`.
			context.PairedClientPendingChangeSetDeleteItemEnumeratedAttributes.AddRange(immutableDeleteAttributeIdsAdded.Where(deleteAttributeId => enumeratedAttributeIds.Contains(deleteAttributeId)).Select(deleteAttributeId => new PairedClientPendingChangeSetDeleteItemEnumeratedAttribute
			{
				InsertionTime = DateTime.UtcNow,
				ItemEnumeratedAttributeId = deleteAttributeId,
				PairedClientId = pairedClientId
			}));
			// Free-form delete-attribute rows take every other newly added id.
			context.PairedClientPendingChangeSetDeleteItemFreeFormAttributes.AddRange(immutableDeleteAttributeIdsAdded.Where(deleteAttributeId => !enumeratedAttributeIds.Contains(deleteAttributeId)).Select(deleteAttributeId => new PairedClientPendingChangeSetDeleteItemFreeFormAttribute
			{
				InsertionTime = DateTime.UtcNow,
				ItemFreeFormAttributeId = deleteAttributeId,
				PairedClientId = pairedClientId
			}));
			
			// Delete-attribute-value keys new in `to` are computed once and then split between two
			// tables by attribute id.
			ImmutableArray<AttributeObjectCompositeKey> immutableDeleteAttributeValueKeysAdded = (to?.DeleteAttributeValues ?? Enumerable.Empty<AttributeObjectCompositeKey>()).Except(from?.DeleteAttributeValues ?? Enumerable.Empty<AttributeObjectCompositeKey>()).ToImmutableArray();
			// Enumerated delete-value rows store the attribute id, the object id and the paired
			// client id.
			context.PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValues.AddRange(immutableDeleteAttributeValueKeysAdded.Where(deleteAttributeKey => enumeratedAttributeIds.Contains(deleteAttributeKey.AttributeId)).Select(deleteAttributeKey => new PairedClientPendingChangeSetDeleteItemEnumeratedAttributeValue
			{
				InsertionTime = DateTime.UtcNow,
				ItemEnumeratedAttributeId = deleteAttributeKey.AttributeId,
				ItemId = deleteAttributeKey.ObjectId,
				PairedClientId = pairedClientId
			}));
			// Free-form delete-value rows take the keys whose attribute is not enumerated.
			context.PairedClientPendingChangeSetDeleteItemFreeFormAttributeValues.AddRange(immutableDeleteAttributeValueKeysAdded.Where(deleteAttributeKey => !enumeratedAttributeIds.Contains(deleteAttributeKey.AttributeId)).Select(deleteAttributeKey => new PairedClientPendingChangeSetDeleteItemFreeFormAttributeValue
			{
				InsertionTime = DateTime.UtcNow,
				ItemFreeFormAttributeId = deleteAttributeKey.AttributeId,
				ItemId = deleteAttributeKey.ObjectId,
				PairedClientId = pairedClientId
			}));
			
			// Enumeration-value deletions new in `to` are added as rows.
			context.PairedClientPendingChangeSetDeleteItemEnumerationValues.AddRange((to?.DeleteEnumerationValues ?? Enumerable.Empty<Guid>()).Except(from?.DeleteEnumerationValues ?? Enumerable.Empty<Guid>()).Select(deleteEnumerationValueId => new PairedClientPendingChangeSetDeleteItemEnumerationValue
			{
				InsertionTime = DateTime.UtcNow,
				ItemEnumerationValueId = deleteEnumerationValueId,
				PairedClientId = pairedClientId
			}));
			
			// Interest deletions new in `to` are added as rows.
			context.PairedClientPendingChangeSetDeleteInterests.AddRange((to?.DeleteInterests ?? Enumerable.Empty<Guid>()).Except(from?.DeleteInterests ?? Enumerable.Empty<Guid>()).Select(deleteInterestId => new PairedClientPendingChangeSetDeleteInterest
			{
				InsertionTime = DateTime.UtcNow,
				InterestId = deleteInterestId,
				PairedClientId = pairedClientId
			}));

			// Item deletions new in `to` are added as rows.
			context.PairedClientPendingChangeSetDeleteItems.AddRange((to?.DeleteItems ?? Enumerable.Empty<Guid>()).Except(from?.DeleteItems ?? Enumerable.Empty<Guid>()).Select(deleteItemId => new PairedClientPendingChangeSetDeleteItem
			{
				InsertionTime = DateTime.UtcNow,
				ItemId = deleteItemId,
				PairedClientId = pairedClientId
			}));
			
			// Person deletions new in `to` are added as rows.
			context.PairedClientPendingChangeSetDeletePeople.AddRange((to?.DeletePeople ?? Enumerable.Empty<Guid>()).Except(from?.DeletePeople ?? Enumerable.Empty<Guid>()).Select(deletePersonId => new PairedClientPendingChangeSetDeletePerson
			{
				InsertionTime = DateTime.UtcNow,
				PairedClientId = pairedClientId,
				PersonId = deletePersonId
			}));
			
			// Period deletions new in `to` are added as rows.
			context.PairedClientPendingChangeSetDeletePeriods.AddRange((to?.DeletePeriods ?? Enumerable.Empty<Guid>()).Except(from?.DeletePeriods ?? Enumerable.Empty<Guid>()).Select(deletePeriodId => new PairedClientPendingChangeSetDeletePeriod
			{
				InsertionTime = DateTime.UtcNow,
				PairedClientId = pairedClientId,
				PeriodId = deletePeriodId
			}));
			
			// Periods that start timing in `to` but not in `from` get a start-timing row.
			context.PairedClientPendingChangeSetStartTimingPeriods.AddRange((to?.PeriodsStartTiming ?? Enumerable.Empty<Guid>()).Except(from?.PeriodsStartTiming ?? Enumerable.Empty<Guid>()).Select(startTimingPeriodId => new PairedClientPendingChangeSetStartTimingPeriod
			{
				InsertionTime = DateTime.UtcNow,
				PairedClientId = pairedClientId,
				PeriodId = startTimingPeriodId
			}));
			
			// Stop-timing additions complete the staging. The context now holds every insert and
			// delete for this paired client, and all of them are applied together when the context
			// is saved.
			context.PairedClientPendingChangeSetStopTimingPeriods.AddRange((to?.PeriodsStopTiming ?? Enumerable.Empty<Guid>()).Except(from?.PeriodsStopTiming ?? Enumerable.Empty<Guid>()).Select(stopTimingPeriodId => new PairedClientPendingChangeSetStopTimingPeriod
			{
				InsertionTime = DateTime.UtcNow,
				PairedClientId = pairedClientId,
				PeriodId = stopTimingPeriodId
			}));
		}
		
		#endregion

	    #endregion
	}

	#endregion
}
