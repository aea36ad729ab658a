/*
 * Holds one batch of pending changes for seven entity categories: attributes, attribute values,
 * enumeration values, interests, items, people and periods. Each category has a create-or-update
 * map keyed by id or composite key and a delete collection of keys, and periods also have start
 * and stop timing lists. The constructor turns empty collections into null, so IsEmpty, Except and
 * the hash treat null as "no changes". Merge folds several batches in order, letting a later
 * create cancel an earlier delete of the same key (and the reverse) and letting opposite timing
 * requests cancel, while Except removes keys another batch already holds. Split cuts a batch into
 * single-category pieces of bounded size in a fixed order, and Equals and GetHashCode compare only
 * the key sets of each category, never the entity values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quantum.Entities
{
    /// <summary>
    /// All properties are get-only and set once in the constructor, and Except, Merge and Split
    /// each return new instances rather than changing this one. The collections passed in are
    /// stored as given, so a caller that keeps and later changes one also changes this set.
    /// </summary>
    public class ChangeSet : IEquatable<ChangeSet>
    {
        /// <summary>
        /// Each create-or-update property maps an entity key to the value to write; null means the
        /// category has no entries, never an empty map.
        /// </summary>
        public IReadOnlyDictionary<Guid, Attribute> CreateOrUpdateAttributes { get; }
        /// <summary>
        /// Keyed by the composite key rather than a Guid, and the value is an untyped object.
        /// Equality and hashing look only at the keys, so two different values for the same key
        /// compare equal.
        /// </summary>
        public IReadOnlyDictionary<AttributeObjectCompositeKey, object> CreateOrUpdateAttributeValues { get; }
        public IReadOnlyDictionary<Guid, AttributeCorrelation<EnumerationValue>> CreateOrUpdateEnumerationValues { get; }
        public IReadOnlyDictionary<Guid, ItemPersonCorrelation<Interest>> CreateOrUpdateInterests { get; }
        public IReadOnlyDictionary<Guid, Item> CreateOrUpdateItems { get; }
        public IReadOnlyDictionary<Guid, Person> CreateOrUpdatePeople { get; }
        public IReadOnlyDictionary<Guid, ItemPersonCorrelation<Period>> CreateOrUpdatePeriods { get; }
        /// <summary>
        /// Delete collections hold keys only and may contain duplicates. Except and Merge pass them
        /// through hash sets, so their results hold each key once.
        /// </summary>
        public IReadOnlyCollection<Guid> DeleteAttributes { get; }
        public IReadOnlyCollection<AttributeObjectCompositeKey> DeleteAttributeValues { get; }
        public IReadOnlyCollection<Guid> DeleteEnumerationValues { get; }
        public IReadOnlyCollection<Guid> DeleteInterests { get; }
        public IReadOnlyCollection<Guid> DeleteItems { get; }
        public IReadOnlyCollection<Guid> DeletePeople { get; }
        public IReadOnlyCollection<Guid> DeletePeriods { get; }
        /// <summary>
        /// Ids of periods whose timing should start or stop. Merge never leaves one id in both this
        /// list and PeriodsStopTiming, because opposite requests cancel there.
        /// </summary>
        public IReadOnlyCollection<Guid> PeriodsStartTiming { get; }
        public IReadOnlyCollection<Guid> PeriodsStopTiming { get; }

        /// <summary>
        /// Every parameter is optional, so a caller can name only the categories it fills, as Split
        /// does with one named argument per sub set.
        /// </summary>
        public ChangeSet
        (
            IReadOnlyDictionary<Guid, Attribute> createOrUpdateAttributes = null,
            IReadOnlyDictionary<AttributeObjectCompositeKey, object> createOrUpdateAttributeValues = null,
            IReadOnlyDictionary<Guid, AttributeCorrelation<EnumerationValue>> createOrUpdateEnumerationValues = null,
            IReadOnlyDictionary<Guid, ItemPersonCorrelation<Interest>> createOrUpdateInterests = null,
            IReadOnlyDictionary<Guid, Item> createOrUpdateItems = null,
            IReadOnlyDictionary<Guid, Person> createOrUpdatePeople = null,
            IReadOnlyDictionary<Guid, ItemPersonCorrelation<Period>> createOrUpdatePeriods = null,
            IReadOnlyCollection<Guid> deleteAttributes = null,
            IReadOnlyCollection<AttributeObjectCompositeKey> deleteAttributeValues = null,
            IReadOnlyCollection<Guid> deleteEnumerationValues = null,
            IReadOnlyCollection<Guid> deleteInterests = null,
            IReadOnlyCollection<Guid> deleteItems = null,
            IReadOnlyCollection<Guid> deletePeople = null,
            IReadOnlyCollection<Guid> deletePeriods = null,
            IReadOnlyCollection<Guid> periodsStartTiming = null,
            IReadOnlyCollection<Guid> periodsStopTiming = null
        )
        {
            // A null or empty argument leaves the property null, and a non-empty one is stored as
            // that same instance. Example: an empty dictionary for attributes leaves
            // CreateOrUpdateAttributes null, so later code needs only a null check to know the
            // category is absent.
            CreateOrUpdateAttributes = createOrUpdateAttributes?.Count > 0 ? createOrUpdateAttributes : null;
            CreateOrUpdateAttributeValues = createOrUpdateAttributeValues?.Count > 0 ? createOrUpdateAttributeValues : null;
            CreateOrUpdateEnumerationValues = createOrUpdateEnumerationValues?.Count > 0 ? createOrUpdateEnumerationValues : null;
            CreateOrUpdateInterests = createOrUpdateInterests?.Count > 0 ? createOrUpdateInterests : null;
            CreateOrUpdateItems = createOrUpdateItems?.Count > 0 ? createOrUpdateItems : null;
            CreateOrUpdatePeople = createOrUpdatePeople?.Count > 0 ? createOrUpdatePeople : null;
            CreateOrUpdatePeriods = createOrUpdatePeriods?.Count > 0 ? createOrUpdatePeriods : null;
            DeleteAttributes = deleteAttributes?.Count > 0 ? deleteAttributes : null;
            DeleteAttributeValues = deleteAttributeValues?.Count > 0 ? deleteAttributeValues : null;
            DeleteEnumerationValues = deleteEnumerationValues?.Count > 0 ? deleteEnumerationValues : null;
            DeleteInterests = deleteInterests?.Count > 0 ? deleteInterests : null;
            DeleteItems = deleteItems?.Count > 0 ? deleteItems : null;
            DeletePeople = deletePeople?.Count > 0 ? deletePeople : null;
            DeletePeriods = deletePeriods?.Count > 0 ? deletePeriods : null;
            PeriodsStartTiming = periodsStartTiming?.Count > 0 ? periodsStartTiming : null;
            PeriodsStopTiming = periodsStopTiming?.Count > 0 ? periodsStopTiming : null;
        }

        /// <summary>
        /// For a null property the lifted comparison null != true is true, and for an empty
        /// collection Any() gives false, so both count as empty. The constructor already turns
        /// empties into null, but this also covers a stored collection that its owner emptied
        /// later.
        /// </summary>
        public bool IsEmpty =>
            CreateOrUpdateAttributes?.Any() != true &&
            CreateOrUpdateAttributeValues?.Any() != true &&
            CreateOrUpdateEnumerationValues?.Any() != true &&
            CreateOrUpdateInterests?.Any() != true &&
            CreateOrUpdateItems?.Any() != true &&
            CreateOrUpdatePeople?.Any() != true &&
            CreateOrUpdatePeriods?.Any() != true &&
            DeleteAttributes?.Any() != true &&
            DeleteAttributeValues?.Any() != true &&
            DeleteEnumerationValues?.Any() != true &&
            DeleteInterests?.Any() != true &&
            DeleteItems?.Any() != true &&
            DeletePeople?.Any() != true &&
            DeletePeriods?.Any() != true &&
            PeriodsStartTiming?.Any() != true &&
            PeriodsStopTiming?.Any() != true;

        /// <summary>
        /// Returns the part of this set whose keys, category by category, appear in none of the
        /// given sets. The other sets' values and their other categories are ignored. Example: this
        /// set creates items A and B, and the other set updates B with different data and deletes
        /// A. The result still creates A, because only the other set's CreateOrUpdateItems keys are
        /// checked, and B is gone.
        /// </summary>
        public ChangeSet Except(params ChangeSet[] changeSets)
        {
            // Each category gets a working collection, empty when this set has none, and the loop
            // below only removes keys from it.
            var createOrUpdateAttributes = CreateOrUpdateAttributes == null
                ? new Dictionary<Guid, Attribute>()
                : CreateOrUpdateAttributes.ToMutable();
            var createOrUpdateAttributeValues = CreateOrUpdateAttributeValues == null
                ? new Dictionary<AttributeObjectCompositeKey, object>()
                : CreateOrUpdateAttributeValues.ToMutable();
            var createOrUpdateEnumerationValues = CreateOrUpdateEnumerationValues == null
                ? new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>()
                : CreateOrUpdateEnumerationValues.ToMutable();
            var createOrUpdateInterests = CreateOrUpdateInterests == null
                ? new Dictionary<Guid, ItemPersonCorrelation<Interest>>()
                : CreateOrUpdateInterests.ToMutable();
            var createOrUpdateItems = CreateOrUpdateItems == null
                ? new Dictionary<Guid, Item>()
                : CreateOrUpdateItems.ToMutable();
            var createOrUpdatePeople = CreateOrUpdatePeople == null
                ? new Dictionary<Guid, Person>()
                : CreateOrUpdatePeople.ToMutable();
            var createOrUpdatePeriods = CreateOrUpdatePeriods == null
                ? new Dictionary<Guid, ItemPersonCorrelation<Period>>()
                : CreateOrUpdatePeriods.ToMutable();
            // Delete and timing keys go into hash sets, which also drop any duplicate keys in this
            // set's lists.
            var deleteAttributes = DeleteAttributes == null
                ? new HashSet<Guid>()
                : DeleteAttributes.ToHashSet();
            var deleteAttributeValues = DeleteAttributeValues == null
                ? new HashSet<AttributeObjectCompositeKey>()
                : DeleteAttributeValues.ToHashSet();
            var deleteEnumerationValues = DeleteEnumerationValues == null
                ? new HashSet<Guid>()
                : DeleteEnumerationValues.ToHashSet();
            var deleteInterests = DeleteInterests == null
                ? new HashSet<Guid>()
                : DeleteInterests.ToHashSet();
            var deleteItems = DeleteItems == null
                ? new HashSet<Guid>()
                : DeleteItems.ToHashSet();
            var deletePeople = DeletePeople == null
                ? new HashSet<Guid>()
                : DeletePeople.ToHashSet();
            var deletePeriods = DeletePeriods == null
                ? new HashSet<Guid>()
                : DeletePeriods.ToHashSet();
            var periodsStartTiming = PeriodsStartTiming == null
                ? new HashSet<Guid>()
                : PeriodsStartTiming.ToHashSet();
            var periodsStopTiming = PeriodsStopTiming == null
                ? new HashSet<Guid>()
                : PeriodsStopTiming.ToHashSet();

            // Every argument is applied in turn. Since each step only removes keys, the order of
            // the arguments does not change the result.
            foreach (var changeSet in changeSets)
            {
                // Null arguments are skipped, so Except(null) gives a set holding the same keys as
                // this one.
                if (changeSet == null)
                    continue;

                // Only the other set's keys are passed, so an entry here is removed whenever the
                // other set touches that key, whatever value it writes.
                if (changeSet.CreateOrUpdateAttributes != null)
                    createOrUpdateAttributes.ExceptWith(changeSet.CreateOrUpdateAttributes.Keys);
                if (changeSet.CreateOrUpdateAttributeValues != null)
                    createOrUpdateAttributeValues.ExceptWith(changeSet.CreateOrUpdateAttributeValues.Keys);
                if (changeSet.CreateOrUpdateEnumerationValues != null)
                    createOrUpdateEnumerationValues.ExceptWith(changeSet.CreateOrUpdateEnumerationValues.Keys);
                if (changeSet.CreateOrUpdateInterests != null)
                    createOrUpdateInterests.ExceptWith(changeSet.CreateOrUpdateInterests.Keys);
                if (changeSet.CreateOrUpdateItems != null)
                    createOrUpdateItems.ExceptWith(changeSet.CreateOrUpdateItems.Keys);
                if (changeSet.CreateOrUpdatePeople != null)
                    createOrUpdatePeople.ExceptWith(changeSet.CreateOrUpdatePeople.Keys);
                if (changeSet.CreateOrUpdatePeriods != null)
                    createOrUpdatePeriods.ExceptWith(changeSet.CreateOrUpdatePeriods.Keys);
                // A delete here is removed only by a delete of the same key in the other set; a
                // create for that key there leaves it in place.
                if (changeSet.DeleteAttributes != null)
                    deleteAttributes.ExceptWith(changeSet.DeleteAttributes);
                if (changeSet.DeleteAttributeValues != null)
                    deleteAttributeValues.ExceptWith(changeSet.DeleteAttributeValues);
                if (changeSet.DeleteEnumerationValues != null)
                    deleteEnumerationValues.ExceptWith(changeSet.DeleteEnumerationValues);
                if (changeSet.DeleteInterests != null)
                    deleteInterests.ExceptWith(changeSet.DeleteInterests);
                if (changeSet.DeleteItems != null)
                    deleteItems.ExceptWith(changeSet.DeleteItems);
                if (changeSet.DeletePeople != null)
                    deletePeople.ExceptWith(changeSet.DeletePeople);
                if (changeSet.DeletePeriods != null)
                    deletePeriods.ExceptWith(changeSet.DeletePeriods);
                if (changeSet.PeriodsStartTiming != null)
                    periodsStartTiming.ExceptWith(changeSet.PeriodsStartTiming);
                if (changeSet.PeriodsStopTiming != null)
                    periodsStopTiming.ExceptWith(changeSet.PeriodsStopTiming);
            }

            // Emptied categories are passed as null, and the hash sets become lists for the
            // read-only collection parameters.
            return new ChangeSet
            (
                createOrUpdateAttributes.Count > 0 ? createOrUpdateAttributes : null,
                createOrUpdateAttributeValues.Count > 0 ? createOrUpdateAttributeValues : null,
                createOrUpdateEnumerationValues.Count > 0 ? createOrUpdateEnumerationValues : null,
                createOrUpdateInterests.Count > 0 ? createOrUpdateInterests : null,
                createOrUpdateItems.Count > 0 ? createOrUpdateItems : null,
                createOrUpdatePeople.Count > 0 ? createOrUpdatePeople : null,
                createOrUpdatePeriods.Count > 0 ? createOrUpdatePeriods : null,
                deleteAttributes.Count > 0 ? deleteAttributes.ToList() : null,
                deleteAttributeValues.Count > 0 ? deleteAttributeValues.ToList() : null,
                deleteEnumerationValues.Count > 0 ? deleteEnumerationValues.ToList() : null,
                deleteInterests.Count > 0 ? deleteInterests.ToList() : null,
                deleteItems.Count > 0 ? deleteItems.ToList() : null,
                deletePeople.Count > 0 ? deletePeople.ToList() : null,
                deletePeriods.Count > 0 ? deletePeriods.ToList() : null,
                periodsStartTiming.Count > 0 ? periodsStartTiming.ToList() : null,
                periodsStopTiming.Count > 0 ? periodsStopTiming.ToList() : null
            );
        }

        /// <summary>
        /// Identical references are equal at once; a null obj or one that isn't a ChangeSet fails
        /// the pattern and gives false.
        /// </summary>
        public override bool Equals(object obj) =>
            ReferenceEquals(this, obj) || obj is ChangeSet changeSet && Equals(changeSet);

        /// <summary>
        /// Two sets are equal when each one's Except of the other is empty, meaning every category
        /// holds the same distinct keys; values aren't compared. Example: two sets that both create
        /// item A with different Item data are equal. For a null other, Except skips it and the ??
        /// yields true, so the result then depends only on whether this set is empty.
        /// </summary>
        public bool Equals(ChangeSet other) =>
            Except(other).IsEmpty && (other?.Except(this).IsEmpty ?? true);

        /// <summary>
        /// The hash comes from the distinct keys of each category, ignoring order and values, so
        /// sets that Equals reports as matching get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap around on overflow instead of throwing when
            // the project compiles with overflow checking.
            unchecked
            {
                // Categories are folded in a fixed order with 31 as the multiplier, so one key
                // placed in two different categories gives two different hashes.
                var hash = 17;
                // Dictionaries contribute only their keys, leaving values out to match Equals.
                hash = hash * 31 + KeyHash(CreateOrUpdateAttributes?.Keys);
                hash = hash * 31 + KeyHash(CreateOrUpdateAttributeValues?.Keys);
                hash = hash * 31 + KeyHash(CreateOrUpdateEnumerationValues?.Keys);
                hash = hash * 31 + KeyHash(CreateOrUpdateInterests?.Keys);
                hash = hash * 31 + KeyHash(CreateOrUpdateItems?.Keys);
                hash = hash * 31 + KeyHash(CreateOrUpdatePeople?.Keys);
                hash = hash * 31 + KeyHash(CreateOrUpdatePeriods?.Keys);
                // Delete and timing lists are passed as they are, and KeyHash discards duplicate
                // keys.
                hash = hash * 31 + KeyHash(DeleteAttributes);
                hash = hash * 31 + KeyHash(DeleteAttributeValues);
                hash = hash * 31 + KeyHash(DeleteEnumerationValues);
                hash = hash * 31 + KeyHash(DeleteInterests);
                hash = hash * 31 + KeyHash(DeleteItems);
                hash = hash * 31 + KeyHash(DeletePeople);
                hash = hash * 31 + KeyHash(DeletePeriods);
                hash = hash * 31 + KeyHash(PeriodsStartTiming);
                hash = hash * 31 + KeyHash(PeriodsStopTiming);
                return hash;
            }
        }

        /// <summary>
        /// XOR makes the result independent of enumeration order. Distinct is needed because a ^ a
        /// is 0: a list holding key k twice would otherwise hash to 0, while one holding k once
        /// hashes to k's hash, although Equals treats the two as equal. Null gives 0, which is also
        /// what an empty sequence gives through the Aggregate seed.
        /// </summary>
        private static int KeyHash<T>(IEnumerable<T> keys) =>
            keys == null
                ? 0
                : keys.Distinct().Aggregate(0, (h, k) => h ^ EqualityComparer<T>.Default.GetHashCode(k));

        /// <summary>
        /// Cuts the set into sub sets that each hold one category with at most
        /// instructionsPerSubChangeSet entries. The fixed order is stop timing, then deletes
        /// (periods, interests, attribute values, items, enumeration values, attributes, people),
        /// then creates (people, attributes, enumeration values, items, attribute values,
        /// interests, periods), then start timing. Applying the array in order therefore runs every
        /// delete before any create, and an empty set yields an empty array.
        /// </summary>
        public ChangeSet[] Split(int instructionsPerSubChangeSet)
        {
            var subChangeSets = new List<ChangeSet>();

            // Any() == true is false for null, so an absent category adds no sub sets.
            if (PeriodsStopTiming?.Any() == true)
            {
                // The loop runs floor(Count / n) + 1 times, and pass i takes entries i*n up to i*n
                // + n - 1. Example: Count 7 and n 3 give i = 0, 1, 2 and chunks of 3, 3 and 1. The
                // chunks cover the collection only if it enumerates in the same order on every
                // pass.
                for (int i = 0; i <= (int)((double)PeriodsStopTiming.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            periodsStopTiming: PeriodsStopTiming
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToList()
                        )
                    );
            }
            // Each block below repeats the same chunking for one category; only the source
            // property and the named constructor parameter differ.
            if (DeletePeriods?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)DeletePeriods.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            deletePeriods: DeletePeriods
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToList()
                        )
                    );
            }
            if (DeleteInterests?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)DeleteInterests.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            deleteInterests: DeleteInterests
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToList()
                        )
                    );
            }
            if (DeleteAttributeValues?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)DeleteAttributeValues.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            deleteAttributeValues: DeleteAttributeValues
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToList()
                        )
                    );
            }
            if (DeleteItems?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)DeleteItems.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            deleteItems: DeleteItems
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToList()
                        )
                    );
            }
            if (DeleteEnumerationValues?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)DeleteEnumerationValues.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            deleteEnumerationValues: DeleteEnumerationValues
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToList()
                        )
                    );
            }
            if (DeleteAttributes?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)DeleteAttributes.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            deleteAttributes: DeleteAttributes
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToList()
                        )
                    );
            }
            if (DeletePeople?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)DeletePeople.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            deletePeople: DeletePeople
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToList()
                        )
                    );
            }
            // Create-or-update chunks are rebuilt as new dictionaries from the key/value pairs, so
            // each value stays with its key inside its chunk.
            if (CreateOrUpdatePeople?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)CreateOrUpdatePeople.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            createOrUpdatePeople: CreateOrUpdatePeople
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToDictionary(kv => kv.Key, kv => kv.Value)
                        )
                    );
            }
            if (CreateOrUpdateAttributes?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)CreateOrUpdateAttributes.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            createOrUpdateAttributes: CreateOrUpdateAttributes
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToDictionary(kv => kv.Key, kv => kv.Value)
                        )
                    );
            }
            if (CreateOrUpdateEnumerationValues?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)CreateOrUpdateEnumerationValues.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            createOrUpdateEnumerationValues: CreateOrUpdateEnumerationValues
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToDictionary(kv => kv.Key, kv => kv.Value)
                        )
                    );
            }
            if (CreateOrUpdateItems?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)CreateOrUpdateItems.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            createOrUpdateItems: CreateOrUpdateItems
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToDictionary(kv => kv.Key, kv => kv.Value)
                        )
                    );
            }
            if (CreateOrUpdateAttributeValues?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)CreateOrUpdateAttributeValues.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            createOrUpdateAttributeValues: CreateOrUpdateAttributeValues
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToDictionary(kv => kv.Key, kv => kv.Value)
                        )
                    );
            }
            if (CreateOrUpdateInterests?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)CreateOrUpdateInterests.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            createOrUpdateInterests: CreateOrUpdateInterests
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToDictionary(kv => kv.Key, kv => kv.Value)
                        )
                    );
            }
            if (CreateOrUpdatePeriods?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)CreateOrUpdatePeriods.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            createOrUpdatePeriods: CreateOrUpdatePeriods
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToDictionary(kv => kv.Key, kv => kv.Value)
                        )
                    );
            }
            // Start timing comes last, after all the create-or-update period chunks in the block
            // above.
            if (PeriodsStartTiming?.Any() == true)
            {
                for (int i = 0; i <= (int)((double)PeriodsStartTiming.Count / instructionsPerSubChangeSet); i++)
                    subChangeSets.Add
                    (
                        new ChangeSet
                        (
                            periodsStartTiming: PeriodsStartTiming
                                .Skip(i * instructionsPerSubChangeSet)
                                .Take(instructionsPerSubChangeSet)
                                .ToList()
                        )
                    );
            }

            // The source set is only read, never modified, and each sub set is a new ChangeSet
            // with a single category filled.
            return subChangeSets.ToArray();
        }

        /// <summary>
        /// Folds the sets from left to right into one, so for each key the latest create or delete
        /// wins. Example: set 1 deletes item X and set 2 creates X, giving a result that creates X
        /// only; swap the order and the result deletes X only. Null arguments are skipped, and a
        /// call with no arguments yields an empty set.
        /// </summary>
        public static ChangeSet Merge(params ChangeSet[] changeSets)
        {
            // The working collections start empty and are filled only from the arguments, so this
            // code never reads an instance's own state.
            var createOrUpdateAttributes = new Dictionary<Guid, Attribute>();
            var createOrUpdateAttributeValues = new Dictionary<AttributeObjectCompositeKey, object>();
            var createOrUpdateEnumerationValues = new Dictionary<Guid, AttributeCorrelation<EnumerationValue>>();
            var createOrUpdateInterests = new Dictionary<Guid, ItemPersonCorrelation<Interest>>();
            var createOrUpdateItems = new Dictionary<Guid, Item>();
            var createOrUpdatePeople = new Dictionary<Guid, Person>();
            var createOrUpdatePeriods = new Dictionary<Guid, ItemPersonCorrelation<Period>>();
            var deleteAttributes = new HashSet<Guid>();
            var deleteAttributeValues = new HashSet<AttributeObjectCompositeKey>();
            var deleteEnumerationValues = new HashSet<Guid>();
            var deleteInterests = new HashSet<Guid>();
            var deleteItems = new HashSet<Guid>();
            var deletePeople = new HashSet<Guid>();
            var deletePeriods = new HashSet<Guid>();
            var periodsStartTiming = new HashSet<Guid>();
            var periodsStopTiming = new HashSet<Guid>();

            // Within one set, creates are handled before deletes and start timing before stop
            // timing. A create and a delete of the same key in one set therefore leave only the
            // delete, and a start and a stop of the same period in one set cancel out.
            foreach (var changeSet in changeSets)
            {
                if (changeSet == null)
                    continue;

                if (changeSet.CreateOrUpdateAttributes != null)
                {
                    createOrUpdateAttributes.UnionWith(changeSet.CreateOrUpdateAttributes, true);
                    // A create of key k removes any pending delete of k collected from earlier
                    // sets.
                    deleteAttributes.ExceptWith(changeSet.CreateOrUpdateAttributes.Keys);
                }
                if (changeSet.CreateOrUpdateAttributeValues != null)
                {
                    createOrUpdateAttributeValues.UnionWith(changeSet.CreateOrUpdateAttributeValues, true);
                    deleteAttributeValues.ExceptWith(changeSet.CreateOrUpdateAttributeValues.Keys);
                }
                if (changeSet.CreateOrUpdateEnumerationValues != null)
                {
                    createOrUpdateEnumerationValues.UnionWith(changeSet.CreateOrUpdateEnumerationValues, true);
                    deleteEnumerationValues.ExceptWith(changeSet.CreateOrUpdateEnumerationValues.Keys);
                }
                if (changeSet.CreateOrUpdateInterests != null)
                {
                    createOrUpdateInterests.UnionWith(changeSet.CreateOrUpdateInterests, true);
                    deleteInterests.ExceptWith(changeSet.CreateOrUpdateInterests.Keys);
                }
                if (changeSet.CreateOrUpdateItems != null)
                {
                    createOrUpdateItems.UnionWith(changeSet.CreateOrUpdateItems, true);
                    deleteItems.ExceptWith(changeSet.CreateOrUpdateItems.Keys);
                }
                if (changeSet.CreateOrUpdatePeople != null)
                {
                    createOrUpdatePeople.UnionWith(changeSet.CreateOrUpdatePeople, true);
                    deletePeople.ExceptWith(changeSet.CreateOrUpdatePeople.Keys);
                }
                if (changeSet.CreateOrUpdatePeriods != null)
                {
                    createOrUpdatePeriods.UnionWith(changeSet.CreateOrUpdatePeriods, true);
                    deletePeriods.ExceptWith(changeSet.CreateOrUpdatePeriods.Keys);
                }
                if (changeSet.DeleteAttributes != null)
                {
                    // A delete records the key and drops any pending create of it from earlier
                    // sets, the mirror of the create case above.
                    deleteAttributes.UnionWith(changeSet.DeleteAttributes);
                    createOrUpdateAttributes.ExceptWith(changeSet.DeleteAttributes);
                }
                if (changeSet.DeleteAttributeValues != null)
                {
                    deleteAttributeValues.UnionWith(changeSet.DeleteAttributeValues);
                    createOrUpdateAttributeValues.ExceptWith(changeSet.DeleteAttributeValues);
                }
                if (changeSet.DeleteEnumerationValues != null)
                {
                    deleteEnumerationValues.UnionWith(changeSet.DeleteEnumerationValues);
                    createOrUpdateEnumerationValues.ExceptWith(changeSet.DeleteEnumerationValues);
                }
                if (changeSet.DeleteInterests != null)
                {
                    deleteInterests.UnionWith(changeSet.DeleteInterests);
                    createOrUpdateInterests.ExceptWith(changeSet.DeleteInterests);
                }
                if (changeSet.DeleteItems != null)
                {
                    deleteItems.UnionWith(changeSet.DeleteItems);
                    createOrUpdateItems.ExceptWith(changeSet.DeleteItems);
                }
                if (changeSet.DeletePeople != null)
                {
                    deletePeople.UnionWith(changeSet.DeletePeople);
                    createOrUpdatePeople.ExceptWith(changeSet.DeletePeople);
                }
                if (changeSet.DeletePeriods != null)
                {
                    // Deleting a period also clears its pending start and stop timing. Creating a
                    // period leaves the timing lists untouched.
                    deletePeriods.UnionWith(changeSet.DeletePeriods);
                    createOrUpdatePeriods.ExceptWith(changeSet.DeletePeriods);
                    periodsStartTiming.ExceptWith(changeSet.DeletePeriods);
                    periodsStopTiming.ExceptWith(changeSet.DeletePeriods);
                }
                if (changeSet.PeriodsStartTiming != null)
                {
                    // except holds the periods that have a pending stop and that this set now
                    // starts. These requests cancel: the periods are taken out of stop and not
                    // added to start. Example: set 1 stops P and set 2 starts P, so neither list
                    // holds P; set 2 also starts Q, which has no pending stop, so Q is added to
                    // start.
                    var except = new HashSet<Guid>(periodsStopTiming);
                    except.IntersectWith(changeSet.PeriodsStartTiming);
                    var start = new HashSet<Guid>(changeSet.PeriodsStartTiming);
                    start.ExceptWith(except);
                    periodsStartTiming.UnionWith(start);
                    periodsStopTiming.ExceptWith(except);
                }
                if (changeSet.PeriodsStopTiming != null)
                {
                    // This mirrors the start case. Because start ran first, a set that both starts
                    // and stops period P adds P to start above and removes it again here, leaving
                    // P in neither list.
                    var except = new HashSet<Guid>(periodsStartTiming);
                    except.IntersectWith(changeSet.PeriodsStopTiming);
                    var stop = new HashSet<Guid>(changeSet.PeriodsStopTiming);
                    stop.ExceptWith(except);
                    periodsStopTiming.UnionWith(stop);
                    periodsStartTiming.ExceptWith(except);
                }
            }

            // The hash sets become lists, and any category left empty is passed as null.
            return new ChangeSet
            (
                createOrUpdateAttributes.Count > 0 ? createOrUpdateAttributes : null,
                createOrUpdateAttributeValues.Count > 0 ? createOrUpdateAttributeValues : null,
                createOrUpdateEnumerationValues.Count > 0 ? createOrUpdateEnumerationValues : null,
                createOrUpdateInterests.Count > 0 ? createOrUpdateInterests : null,
                createOrUpdateItems.Count > 0 ? createOrUpdateItems : null,
                createOrUpdatePeople.Count > 0 ? createOrUpdatePeople : null,
                createOrUpdatePeriods.Count > 0 ? createOrUpdatePeriods : null,
                deleteAttributes.Count > 0 ? deleteAttributes.ToList() : null,
                deleteAttributeValues.Count > 0 ? deleteAttributeValues.ToList() : null,
                deleteEnumerationValues.Count > 0 ? deleteEnumerationValues.ToList() : null,
                deleteInterests.Count > 0 ? deleteInterests.ToList() : null,
                deleteItems.Count > 0 ? deleteItems.ToList() : null,
                deletePeople.Count > 0 ? deletePeople.ToList() : null,
                deletePeriods.Count > 0 ? deletePeriods.ToList() : null,
                periodsStartTiming.Count > 0 ? periodsStartTiming.ToList() : null,
                periodsStopTiming.Count > 0 ? periodsStopTiming.ToList() : null
            );
        }

        /// <summary>
        /// Copies trace properties from another change set. Derived change sets override this.
        /// </summary>
        public virtual void CopyTracePropertiesFrom(ChangeSet changeSet)
        {
        }
    }
}
