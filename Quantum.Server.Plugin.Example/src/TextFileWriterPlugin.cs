/*
 * Records each applied change set as one line of plain-English text appended to a per-team log
 * file, and lets API callers read or clear that file. OnLoadedAsync fixes the directory and file
 * paths, and every other hook depends on them. OnChangeSetAppliedAsync names the actor from the
 * change set's runtime type and takes a snapshot of the state after the change. It then gathers
 * phrases from DescribeCreateOrUpdate, DescribeDelete and DescribeTiming in a fixed order and
 * appends them as one semicolon-joined line. Entries that already existed are named from the frame
 * before the change; entries that may be new in the same change set are named from the snapshot
 * after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Server.Entities;
using Quantum.Server.Plugins;
using Attribute = Quantum.Entities.Attribute;

namespace Quantum.Server.Plugin.Example
{
    /// <summary>
    /// A plugin whose only state is the two path objects set on load; the change hook writes
    /// through them and the API hook reads or deletes through them.
    /// </summary>
    [PluginDetails("{24705922-D437-4AA6-B4B2-1F8C8344BA6B}", "Text File Writer Plug-in", "Writes changes made to the team's data to a text file")]
    public class TextFileWriterPlugin : Quantum.Server.Plugins.Plugin
    {
        /// <summary>
        /// Null until OnLoadedAsync runs, and every other hook dereferences it, so those hooks rely
        /// on load having happened first. Each use calls Refresh before Exists because
        /// DirectoryInfo caches what it last saw on disk.
        /// </summary>
        private DirectoryInfo auditDirectory = null;
        /// <summary>
        /// The team's log file inside auditDirectory. Change sets append to it, GET returns it
        /// whole and DELETE removes it.
        /// </summary>
        private FileInfo auditFile = null;

        /// <summary>
        /// Yields one phrase per entry of createOrUpdate. The entry counts as an update when its
        /// key is already in original, and as a creation otherwise. Within each case the value's
        /// runtime type picks the wording, except attribute values, which are picked by TEntity
        /// being object. Select is deferred, so the phrases are built, and any lookup failure or
        /// exception is thrown, only when AddRange in OnChangeSetAppliedAsync enumerates them.
        /// </summary>
        private static IEnumerable<string> DescribeCreateOrUpdate<TKey, TEntity>(
            IndexedFrame originalState,
            IReadOnlyDictionary<TKey, TEntity> original,
            IndexedFrame newState,
            IReadOnlyDictionary<TKey, TEntity> createOrUpdate)
        {
            // A null collection is treated as empty, so a change set that leaves a collection out
            // contributes no phrases for it.
            return (createOrUpdate ?? Enumerable.Empty<KeyValuePair<TKey, TEntity>>()).Select(
                kvp =>
                {
                    // Looking the key up in the pre-change dictionary both picks update over
                    // create and supplies the old value for the "from" part of the phrase.
                    if (original.TryGetValue(kvp.Key, out TEntity originalValue))
                    {
                        // original and createOrUpdate share TEntity, so when the new value is an
                        // Attribute the old one is one too, and the double cast through object
                        // succeeds. The phrase reports the kind before and after, such as text to
                        // list.
                        if (kvp.Value is Attribute attributeUpdate)
                        {
                            Attribute originalAttributeValue = (Attribute)(object)originalValue;

                            return "updated property " + originalAttributeValue.Name + " ("
                                + kvp.Key + ") from "
                                + " " + (originalAttributeValue.IsEnumeration ? "list" : "text")
                                + " to " + (attributeUpdate.IsEnumeration ? "list" : "text");
                        }
                        else if (typeof(TEntity) == typeof(object) && kvp.Value is object objectUpdate)
                        {
                            // Only the attribute-value call passes object as TEntity, with
                            // explicit type arguments, so here the key is the composite of
                            // attribute id and item id. Any other call made with object as TEntity
                            // would reach this cast with a different key type.
                            AttributeObjectCompositeKey attributeObjectKey = (AttributeObjectCompositeKey)(object)kvp.Key;
                            Attribute firstAttribute = originalState.Attributes[
                                attributeObjectKey.AttributeId];

                            // A Guid value means a list property holding a list value id. The old
                            // id is resolved in originalState. The new id is resolved in newState
                            // because the list value it points at may have been created in the
                            // same change set.
                            if (objectUpdate is Guid objectUpdateValue)
                            {
                                return "updated list property " + firstAttribute.Name
                                    + " (" + attributeObjectKey.AttributeId + ")"
                                    + " value for item " + originalState.Items[attributeObjectKey.ObjectId].Name
                                    + " (" + attributeObjectKey.ObjectId + ")"
                                    + " from "
                                    + originalState.EnumerationValues[(Guid)((object)originalValue)]
                                        .CorrelatedEntity.Name
                                    + " (" + originalValue + ") to "
                                    + newState.EnumerationValues[objectUpdateValue]
                                        .CorrelatedEntity.Name
                                    + " (" + objectUpdateValue + ")";
                            }
                            else if (objectUpdate is string objectUpdateStringValue)
                            {
                                // A string value means a text property; both the old and the new
                                // text are wrapped in quotes.
                                return "updated property " + firstAttribute.Name
                                    + " (" + kvp.Key + ")"
                                    + " value for item " + originalState.Items[attributeObjectKey.ObjectId].Name
                                    + " (" + attributeObjectKey.ObjectId + ")"
                                    + " from \"" + originalValue + "\" to \""
                                    + objectUpdateStringValue + "\"";
                            }
                            else
                            {
                                // A stored value that is neither Guid nor string aborts the whole
                                // sequence, and with it the audit line for this change set.
                                throw new Exception("Unrecognized attribute value type");
                            }
                        }
                        else if (kvp.Value is AttributeCorrelation<EnumerationValue> enumerationValueCorrelation)
                        {
                            // A list value correlation's AttributeId points at the owning list
                            // property.
                            return "updated list value " + enumerationValueCorrelation
                                .CorrelatedEntity.Name + " (" + kvp.Key + ") for list property "
                                + originalState.Attributes[enumerationValueCorrelation.AttributeId].Name
                                + " (" + enumerationValueCorrelation.AttributeId + ")";
                        }
                        else if (kvp.Value is ItemPersonCorrelation<Interest> interestCorrelation)
                        {
                            // The item and person of an updated assignment existed before the
                            // change, so their names come from originalState.
                            return "updated assignment of item " + originalState.Items[interestCorrelation.ItemId].Name
                                + " (" + interestCorrelation.ItemId + ")"
                                + " to person " + originalState.People[interestCorrelation.PersonId].Name
                                + " (" + interestCorrelation.PersonId + ")";
                        }
                        else if (kvp.Value is Item item)
                        {
                            // The name is taken from the new value, so a renamed work item is
                            // logged under its new name.
                            return "updated work item \"" + item.Name + "\" (" + kvp.Key + ")";
                        }
                        else if (kvp.Value is ItemPersonCorrelation<Period> periodCorrelation)
                        {
                            // The phrase names the person first and then the item, the reverse of
                            // the assignment phrase above.
                            return "updated time slice for person " + originalState.People[periodCorrelation.PersonId].Name
                                + " (" + periodCorrelation.PersonId + ")"
                                + " logged against item " + originalState.Items[periodCorrelation.ItemId].Name
                                + " (" + periodCorrelation.ItemId + ")";
                        }
                        else if (kvp.Value is Person person)
                        {
                            // As with items, the logged name is the person's new one.
                            return "updated person \"" + person.Name + "\" (" + kvp.Key + ")";
                        }
                        else
                        {
                            // An update whose value type has no branch throws here. Because
                            // enumeration happens during AddRange, nothing is written for the
                            // change set.
                            throw new NotSupportedException();
                        }
                    }
                    else
                    {
                        // For new keys the value's runtime type selects the phrase. A type with no
                        // branch throws NotSupportedException, which stops the whole audit line.
                        // What a new entry refers to may be new in the same change set, so it is
                        // named from newState.
                        if (kvp.Value is Attribute attribute)
                        {
                            // The new property's kind is reported as list or text from its
                            // IsEnumeration flag.
                            return "created property " + attribute.Name + " (" + kvp.Key + ") as "
                                + (attribute.IsEnumeration ? "list" : "text");
                        }
                        else if (typeof(TEntity) == typeof(object) && kvp.Value is object attributeValue)
                        {
                            // Same composite-key cast as the update path. Both the attribute and
                            // the item may be new, so their names come from newState.
                            AttributeObjectCompositeKey attributeObjectKey = (AttributeObjectCompositeKey)(object)kvp.Key;
                            Attribute firstAttribute = newState.Attributes[
                                attributeObjectKey.AttributeId];

                            if (attributeValue is Guid attributeValueGuid)
                            {
                                // A list value set for the first time reports only the target
                                // value, resolved in newState because it may be new as well.
                                return "set list property " + firstAttribute.Name
                                    + " (" + attributeObjectKey.AttributeId + ")"
                                    + " value for item " + newState.Items[attributeObjectKey.ObjectId].Name
                                    + " (" + attributeObjectKey.ObjectId + ")"
                                    + " to " + newState.EnumerationValues[attributeValueGuid].CorrelatedEntity.Name
                                    + " (" + attributeValueGuid + ")";
                            }
                            else if (attributeValue is string attributeValueString)
                            {
                                // A text value set for the first time is quoted; there is no
                                // "from" part because nothing was stored before.
                                return "set property " + firstAttribute.Name
                                    + " (" + attributeObjectKey.AttributeId + ")"
                                    + " value for item " + newState.Items[attributeObjectKey.ObjectId].Name
                                    + " (" + attributeObjectKey.ObjectId + ")"
                                    + " to \"" + attributeValueString + "\"";
                            }
                            else
                            {
                                throw new Exception("Unrecognized attribute value type");
                            }
                        }
                        else if (kvp.Value is AttributeCorrelation<EnumerationValue> enumerationValueCorrelation)
                        {
                            return "created list value \"" + enumerationValueCorrelation.CorrelatedEntity.Name
                                + "\" (" + kvp.Key + ") for list property " + newState.Attributes[
                                    enumerationValueCorrelation.AttributeId].Name
                                + " (" + enumerationValueCorrelation.AttributeId + ")";
                        }
                        else if (kvp.Value is ItemPersonCorrelation<Interest> interestCorrelation)
                        {
                            // Both the item and the person of a new assignment may have been
                            // created in the same change set, hence the lookups in newState.
                            return "created assignment of item " + newState.Items[interestCorrelation.ItemId].Name
                                + " (" + interestCorrelation.ItemId + ")"
                                + " to person " + newState.People[interestCorrelation.PersonId].Name
                                + " (" + interestCorrelation.PersonId + ")";
                        }
                        else if (kvp.Value is Item item)
                        {
                            return "created work item \"" + item.Name + "\" (" + kvp.Key + ")";
                        }
                        else if (kvp.Value is ItemPersonCorrelation<Period> periodCorrelation)
                        {
                            // A new time slice is described by the person who logged it and the
                            // item it is logged against, both taken from newState.
                            return "created time slice for person " + newState.People[periodCorrelation.PersonId].Name
                                + " (" + periodCorrelation.PersonId + ")"
                                + " logged against item " + newState.Items[periodCorrelation.ItemId].Name
                                + " (" + periodCorrelation.ItemId + ")";
                        }
                        else if (kvp.Value is Person person)
                        {
                            return "created person \"" + person.Name + "\" (" + kvp.Key + ")";
                        }
                        else
                        {
                            throw new NotSupportedException();
                        }
                    }
                });
        }

        /// <summary>
        /// Yields one "deleted ..." phrase per key. Every detail is read from originalState because
        /// the entity no longer exists afterwards. The caller passes entityType to choose the
        /// branch, since most collections share a Guid key and TKey alone could not tell them
        /// apart. Optional details are appended after " which had ".
        /// </summary>
        private static IEnumerable<string> DescribeDelete<TKey>(
            Type entityType,
            IndexedFrame originalState,
            IReadOnlyCollection<TKey> delete)
        {
            // Null is treated as empty, and evaluation is deferred in the same way as
            // DescribeCreateOrUpdate.
            return (delete ?? Enumerable.Empty<TKey>()).Select(
                key =>
                {
                    string description;
                    // Collects optional details for the current key. If it stays empty, no " which
                    // had" suffix is added.
                    List<string> subDescriptions = new List<string>();

                    if (entityType == typeof(Attribute))
                    {
                        // The key is cast through object to Guid; a key of another type fails here
                        // at run time.
                        Guid keyGuid = (Guid)((object)key);
                        Attribute deleteValue = originalState.Attributes[keyGuid];

                        // The "N" format prints the id as 32 hex digits without hyphens. List
                        // properties get a "list " prefix.
                        description = (deleteValue.IsEnumeration ? "list " : string.Empty)
                            + "property \"" + deleteValue.Name + "\" (" + keyGuid.ToString("N") + ")";

                        if (deleteValue.Notes != null)
                        {
                            subDescriptions.Add("notes set to \"" + deleteValue.Notes + "\"");
                        }
                    }
                    else if (entityType == typeof(object))
                    {
                        AttributeObjectCompositeKey attributeObjectKey = (AttributeObjectCompositeKey)((object)key);
                        // The removed value is read from the old frame, and its stored type
                        // decides between the list wording and the text wording, as on the create
                        // and update paths.
                        object attributeValue = originalState.AttributeValues[attributeObjectKey];

                        if (attributeValue is Guid attributeValueGuid)
                        {
                            description = "list property \"" + originalState.Attributes[
                                attributeObjectKey.AttributeId].Name
                                + "\" (" + attributeObjectKey.AttributeId.ToString("N") + ")"
                                + " value for \"" + originalState.Items[attributeObjectKey.ObjectId].Name
                                + "\" (" + attributeObjectKey.ObjectId.ToString("N") + ")"
                                + " which was set to \"" + originalState.EnumerationValues[
                                    attributeValueGuid].CorrelatedEntity.Name
                                + "\" (" + attributeValueGuid.ToString("N") + ")";
                        }
                        else if (attributeValue is string attributeValueString)
                        {
                            description = "property \"" + originalState.Attributes[
                                attributeObjectKey.AttributeId].Name
                                + "\" (" + attributeObjectKey.AttributeId.ToString("N") + ")"
                                + " value for \"" + originalState.Items[attributeObjectKey.ObjectId].Name
                                + "\" (" + attributeObjectKey.ObjectId.ToString("N") + ")"
                                + " which was set to \"" + attributeValueString + "\"";
                        }
                        else
                        {
                            throw new Exception("Unrecognized attribute value type");
                        }
                    }
                    else if (entityType == typeof(AttributeCorrelation<EnumerationValue>))
                    {
                        Guid keyGuid = (Guid)((object)key);
                        AttributeCorrelation<EnumerationValue> deleteValue
                            = originalState.EnumerationValues[keyGuid];

                        description = "list value \"" + deleteValue.CorrelatedEntity.Name
                            + "\" (" + keyGuid.ToString("N") + ") for list property \"" + originalState.Attributes[
                            deleteValue.AttributeId].Name
                            + "\" (" + deleteValue.AttributeId.ToString("N") + ")";
                    }
                    else if (entityType == typeof(ItemPersonCorrelation<Interest>))
                    {
                        Guid keyGuid = (Guid)((object)key);
                        ItemPersonCorrelation<Interest> deleteValue
                            = originalState.Interests[keyGuid];

                        description = "assignment of \"" + originalState.Items[
                            deleteValue.ItemId].Name + "\" (" + deleteValue.ItemId + ")"
                            + " to \"" + originalState.People[
                                deleteValue.PersonId].Name + "\" (" + deleteValue.PersonId.ToString("N") + ")";

                        // Only the fields that hold a value are listed. For example, an assignment
                        // with an estimate and a due date but no completion yields "which had
                        // estimate set to ..., due date and time set to ...".
                        if (deleteValue.CorrelatedEntity.Estimate.HasValue)
                        {
                            subDescriptions.Add("estimate set to \"" + deleteValue
                                .CorrelatedEntity.Estimate + "\"");
                        }

                        if (deleteValue.CorrelatedEntity.Due.HasValue)
                        {
                            // "O" is the round-trip ISO 8601 format, so the logged time keeps its
                            // full precision and offset information.
                            subDescriptions.Add("due date and time set to \""
                                + deleteValue.CorrelatedEntity.Due.Value.ToString("O") + "\"");
                        }

                        if (deleteValue.CorrelatedEntity.Complete.HasValue)
                        {
                            subDescriptions.Add("complete date and time set to \""
                                + deleteValue.CorrelatedEntity.Complete.Value.ToString("O") + "\"");
                        }
                    }
                    else if (entityType == typeof(Item))
                    {
                        Guid keyGuid = (Guid)((object)key);
                        Item deleteValue = originalState.Items[keyGuid];

                        description = "work item \"" + deleteValue.Name
                            + "\" (" + keyGuid.ToString("N") + ")";

                        if (deleteValue.Notes != null)
                        {
                            subDescriptions.Add("notes set to \"" + deleteValue.Notes + "\"");
                        }
                    }
                    else if (entityType == typeof(ItemPersonCorrelation<Period>))
                    {
                        Guid keyGuid = (Guid)((object)key);
                        ItemPersonCorrelation<Period> deleteValue = originalState.Periods[keyGuid];

                        description = "time slice for \"" + originalState.People[
                            deleteValue.PersonId].Name + "\" (" + deleteValue.PersonId.ToString("N") + ")"
                            + " logged under \"" + originalState.Items[
                                deleteValue.ItemId].Name + "\" (" + deleteValue.ItemId.ToString("N") + ")";
                        // Start and end are always listed because they are not nullable here,
                        // unlike the optional notes that follow.
                        subDescriptions.Add("start date and time set to \""
                            + deleteValue.CorrelatedEntity.Start.ToString("O") + "\"");
                        subDescriptions.Add("end date and time set to \""
                            + deleteValue.CorrelatedEntity.End.ToString("O") + "\"");
                        if (deleteValue.CorrelatedEntity.Notes != null)
                        {
                            subDescriptions.Add("notes set to \"" + deleteValue
                                .CorrelatedEntity.Notes + "\"");
                        }
                    }
                    else if (entityType == typeof(Person))
                    {
                        Guid keyGuid = (Guid)((object)key);
                        Person deleteValue = originalState.People[keyGuid];

                        description = "person \"" + deleteValue.Name
                            + "\" (" + keyGuid.ToString("N") + ")";

                        // A person without a WentAway value gets no suffix at all.
                        if (deleteValue.WentAway.HasValue)
                        {
                            subDescriptions.Add("away date and time set to "
                                + deleteValue.WentAway.Value.ToString("O"));
                        }
                    }
                    else
                    {
                        // An entityType with no branch throws; as above, this stops the audit line
                        // from being written.
                        throw new NotSupportedException();
                    }

                    // For example, deleting a person who had gone away gives: deleted person "P"
                    // (id) which had away date and time set to the round-trip timestamp.
                    return "deleted " + description + (subDescriptions.Any()
                        ? " which had " + string.Join(", ", subDescriptions) : string.Empty);
                });
        }

        /// <summary>
        /// Yields one phrase per period whose timer started or stopped, depending on started. The
        /// period, its item and its person are looked up first in originalState and then in
        /// newState. This fallback covers a period, item or person created in the same change set
        /// as the timing change.
        /// </summary>
        private static IEnumerable<string> DescribeTiming(
            bool started,
            IndexedFrame originalState,
            IndexedFrame newState,
            IEnumerable<Guid> periodIds)
        {
            return (periodIds ?? Enumerable.Empty<Guid>()).Select(
                periodId =>
                {
                    ItemPersonCorrelation<Period> period;

                    if (!originalState.Periods.TryGetValue(periodId, out period))
                    {
                        if (!newState.Periods.TryGetValue(periodId, out period))
                        {
                            // Should not occur because the period would have to have been created within the
                            // same change set as the change to whether the period is running.
                            throw new Exception("Failed to find referenced period");
                        }
                    }

                    if (!originalState.Items.TryGetValue(period.ItemId, out Item item))
                    {
                        if (!newState.Items.TryGetValue(period.ItemId, out item))
                        {
                            // Should not occur because the item would have to have been created within the
                            // same change set as the change to whether the period is running.
                            throw new Exception("Failed to find referenced item");
                        }
                    }

                    if (!originalState.People.TryGetValue(period.PersonId, out Person person))
                    {
                        if (!newState.People.TryGetValue(period.PersonId, out person))
                        {
                            // Should not occur because the person would have to have been created within the
                            // same change set as the change to whether the period is running.
                            throw new Exception("Failed to find reference person");
                        }
                    }

                    // For example, started as true gives: started timing time slice (id) which is
                    // for the person, then logged under the item, each with its 32-digit id.
                    return (started ? "started" : "stopped")
                        + " timing time slice (" + periodId.ToString("N") + ") which is for \""
                        + person.Name + "\" (" + period.PersonId.ToString("N") + ") logged under \""
                        + item.Name + "\" (" + period.ItemId.ToString("N") + ")";
                });
        }

        /// <summary>
        /// Handles DELETE and GET on the team's log and hands every other method to the base class.
        /// The return type is object, so it can carry either a bare status code or a full response
        /// message.
        /// </summary>
        public override async Task<object> OnApiRequestAsync(HttpRequestMessage httpRequestMessage)
        {
            if (httpRequestMessage.Method == HttpMethod.Delete)
            {
                // The file is only checked when the directory exists. DELETE answers Accepted
                // whether or not a file was there to remove.
                auditDirectory.Refresh();

                if (auditDirectory.Exists)
                {
                    auditFile.Refresh();

                    if (auditFile.Exists)
                    {
                        auditFile.Delete();
                    }
                }

                return HttpStatusCode.Accepted;
            }
            else if (httpRequestMessage.Method == HttpMethod.Get)
            {
                // A missing directory or a missing file both yield NotFound, so GET never creates
                // anything on disk.
                auditDirectory.Refresh();

                if (!auditDirectory.Exists)
                {
                    return HttpStatusCode.NotFound;
                }

                auditFile.Refresh();

                if (!auditFile.Exists)
                {
                    return HttpStatusCode.NotFound;
                }

                // The whole file is read into a string before the reader is disposed, so the
                // response content does not depend on the open stream.
                using (StreamReader auditFileStreamReader = new StreamReader(auditFile.FullName))
                {
                    return new HttpResponseMessage(HttpStatusCode.OK)
                    {
                        Content = new StringContent(
                            await auditFileStreamReader.ReadToEndAsync().ConfigureAwait(false),
                            Encoding.UTF8, "text/plain")
                    };
                }
            }
            else
            {
                // Methods other than DELETE and GET get whatever the base plugin returns.
                return await base.OnApiRequestAsync(httpRequestMessage)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Builds and appends one audit line per applied change set. The actor comes from
        /// changesApplied, while the listed actions come only from inScopeChangesApplied. The base
        /// result is returned unchanged.
        /// </summary>
        public override async Task<ChangeSet> OnChangeSetAppliedAsync(IndexedFrame originalState, ChangeSet changesApplied, ChangeSet inScopeChangesApplied)
        {
            // The directory is created on demand. The StreamWriter further down creates the file
            // itself when it is missing.
            auditDirectory.Refresh();

            if (!auditDirectory.Exists)
            {
                auditDirectory.Create();
            }

            string actor;

            // The runtime type of the change set picks the actor text; a type not tested here is
            // logged as an unknown actor.
            if (changesApplied is ApiInitiatedChangeSet apiInitiatedChangesApplied)
            {
                actor = "Third-party via API (using access grant "
                    + $"{apiInitiatedChangesApplied.ApiAccessGrantId:N})";
            }
            else if (changesApplied is PairedClientInitiatedChangeSet clientInitiatedChangesApplied)
            {
                // The person's name is looked up in the pre-change frame.
                actor = originalState.People[clientInitiatedChangesApplied.PersonId].Name + " via Grindstone";
            }
            else if (changesApplied is PersonInitiatedChangeSet personInitiatedChangesApplied)
            {
                actor = originalState.People[personInitiatedChangesApplied.PersonId].Name;
            }
            else if (changesApplied is PluginInitiatedChangeSet pluginInitiatedChangesApplied)
            {
                actor = "Plugin " + $"{pluginInitiatedChangesApplied.PluginId:N}";
            }
            else
            {
                actor = "Unknown actor";
            }

            List<string> actions = new List<string>();
            // A snapshot of the state after the change. The describers use it to name entries that
            // did not exist in originalState.
            IndexedFrame newState = await SnapshotAsync().ConfigureAwait(false);

            // Creations and updates come first, grouped by collection. The order of these calls
            // sets only the order of phrases in the line.
            actions.AddRange(DescribeCreateOrUpdate(originalState, originalState.Attributes, newState, inScopeChangesApplied.CreateOrUpdateAttributes));
            actions.AddRange(DescribeCreateOrUpdate(originalState, originalState.EnumerationValues, newState, inScopeChangesApplied.CreateOrUpdateEnumerationValues));
            actions.AddRange(DescribeCreateOrUpdate(originalState, originalState.Items, newState, inScopeChangesApplied.CreateOrUpdateItems));
            actions.AddRange(DescribeCreateOrUpdate<AttributeObjectCompositeKey, object>(originalState, originalState.AttributeValues, newState, inScopeChangesApplied.CreateOrUpdateAttributeValues));
            actions.AddRange(DescribeCreateOrUpdate(originalState, originalState.People, newState, inScopeChangesApplied.CreateOrUpdatePeople));
            actions.AddRange(DescribeCreateOrUpdate(originalState, originalState.Interests, newState, inScopeChangesApplied.CreateOrUpdateInterests));
            actions.AddRange(DescribeCreateOrUpdate(originalState, originalState.Periods, newState, inScopeChangesApplied.CreateOrUpdatePeriods));

            // Deletions follow the creations and updates, running roughly from dependent records
            // such as periods and assignments to the properties they refer to. Again this affects
            // only the order of the text.
            actions.AddRange(DescribeDelete(typeof(ItemPersonCorrelation<Period>), originalState, inScopeChangesApplied.DeletePeriods));
            actions.AddRange(DescribeDelete(typeof(ItemPersonCorrelation<Interest>), originalState, inScopeChangesApplied.DeleteInterests));
            actions.AddRange(DescribeDelete(typeof(Person), originalState, inScopeChangesApplied.DeletePeople));
            actions.AddRange(DescribeDelete(typeof(object), originalState, inScopeChangesApplied.DeleteAttributeValues));
            actions.AddRange(DescribeDelete(typeof(Item), originalState, inScopeChangesApplied.DeleteItems));
            actions.AddRange(DescribeDelete(typeof(AttributeCorrelation<EnumerationValue>), originalState, inScopeChangesApplied.DeleteEnumerationValues));
            actions.AddRange(DescribeDelete(typeof(Attribute), originalState, inScopeChangesApplied.DeleteAttributes));

            // Timing stops are listed before timing starts.
            actions.AddRange(DescribeTiming(false, originalState, newState, inScopeChangesApplied.PeriodsStopTiming));

            actions.AddRange(DescribeTiming(true, originalState, newState, inScopeChangesApplied.PeriodsStartTiming));

            // The second argument opens the file in append mode, so each change set adds one line
            // after the earlier ones.
            using (StreamWriter auditFileStreamWriter = new StreamWriter(auditFile.FullName, true))
            {
                // The resulting line reads "At <UTC round-trip time> <actor> performed the
                // following actions: a; b". With no in-scope actions, the line still appears and
                // ends right after the colon.
                await auditFileStreamWriter.WriteLineAsync("At " + DateTime.UtcNow.ToString("O")
                    + " " + actor + " performed the following actions: "
                    + string.Join("; ", actions)).ConfigureAwait(false);
            }

            return await base.OnChangeSetAppliedAsync(
                originalState, changesApplied, inScopeChangesApplied).ConfigureAwait(false);
        }

        /// <summary>
        /// Fixes the log location as a folder under the local application data directory, holding a
        /// file named after TeamId in "N" format with a .log extension. Nothing is created here;
        /// the directory appears on the first applied change set.
        /// </summary>
        public override Task OnLoadedAsync()
        {
            auditDirectory = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData), "GSS Example Text File Writer Plug-in"));
            auditFile = new FileInfo(Path.Combine(auditDirectory.FullName, $"{TeamId:N}.log"));

            return base.OnLoadedAsync();
        }
    }
}
