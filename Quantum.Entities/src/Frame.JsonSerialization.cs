/*
 * Writes a frame as one compact JSON object to a Newtonsoft.Json writer, turning each of its
 * collections into an array under a one-letter property. Records link to one another only through
 * ids passed through Extensions.SerializeValue: attribute values point at an attribute and an
 * object, enumeration values at an attribute, and interests and periods at an item and a person. A
 * collection is written only when it holds entries, so an empty frame becomes just {}. Inside a
 * record, optional fields are left out instead of being written as null, so a reader must treat a
 * missing key as "no value".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Quantum.Entities
{
    public partial class Frame
    {
        /// <summary>
        /// Serializes this frame into the given JSON writer
        /// </summary>
        /// <param name="writer">Writer to serialize into</param>
        public async Task SerializeAsync(JsonTextWriter writer)
        {
            // The caller supplies the writer and keeps ownership of it. Nothing here flushes or
            // closes it, so output may still sit in the writer's buffer when the task completes.
            // Each write is awaited before the next, which keeps the tokens in order.
            // ConfigureAwait(false) lets continuations run without returning to the caller's
            // synchronization context.
            await writer.WriteStartObjectAsync().ConfigureAwait(false);

            // When present, top-level keys always appear in the order a, v, e, i, t, p, r, m. The
            // same letters are reused inside records with other meanings, so a key's meaning
            // depends on the level it sits at.
            if (Attributes.Count > 0)
            {
                // Write attributes
                await writer.WritePropertyNameAsync("a").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);

                // Each attribute becomes {"i": id, "n": name}, with "o" and "s" added only when
                // they apply. A null Name is written as a JSON null token rather than skipped.
                foreach (KeyValuePair<Guid, Attribute> x in Attributes)
                {
                    await writer.WriteStartObjectAsync().ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("i").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Key)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("n").ConfigureAwait(false);
                    await writer.WriteValueAsync(x.Value.Name).ConfigureAwait(false);
                    // Notes that are null, empty or only whitespace are all left out, so
                    // whitespace-only notes do not survive a round trip.
                    if (!string.IsNullOrWhiteSpace(x.Value.Notes))
                    {
                        await writer.WritePropertyNameAsync("o").ConfigureAwait(false);
                        await writer.WriteValueAsync(x.Value.Notes).ConfigureAwait(false);
                    }
                    // The enumeration flag is written only as the number 1 when true. A false flag
                    // produces no "s" key at all.
                    if (x.Value.IsEnumeration)
                    {
                        await writer.WritePropertyNameAsync("s").ConfigureAwait(false);
                        await writer.WriteValueAsync(1).ConfigureAwait(false);
                    }
                    await writer.WriteEndObjectAsync().ConfigureAwait(false);
                }

                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }

            if(AttributeValues.Count > 0)
            {
                // Write attribute values
                await writer.WritePropertyNameAsync("v").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);

                // The composite key is split into its two ids, "a" for the attribute and "i" for
                // the object, so a reader rebuilds the pair from both fields while the value
                // itself goes under "v".
                foreach (KeyValuePair<AttributeObjectCompositeKey, object> x in AttributeValues)
                {
                    await writer.WriteStartObjectAsync().ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("a").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Key.AttributeId)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("i").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Key.ObjectId)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("v").ConfigureAwait(false);
                    // Guid values go through the same SerializeValue as the ids, so a value that
                    // refers to another record matches that record's "i" string. Every other value
                    // becomes text via Convert.ToString, which uses the invariant culture for
                    // numbers and dates and gives an empty string for null.
                    await writer.WriteValueAsync(x.Value is Guid ? Extensions.SerializeValue((Guid)x.Value) : Convert.ToString(x.Value, CultureInfo.InvariantCulture)).ConfigureAwait(false);
                    await writer.WriteEndObjectAsync().ConfigureAwait(false);
                }

                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }

            if (EnumerationValues.Count > 0)
            {
                // Write enumerations
                await writer.WritePropertyNameAsync("e").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);

                // Each entry is {"i": enumeration value id, "a": owning attribute id, "n": name}.
                // The entry key is the value's own id, not the attribute's; the attribute comes
                // from AttributeId.
                foreach (KeyValuePair<Guid, AttributeCorrelation<EnumerationValue>> x in EnumerationValues)
                {
                    await writer.WriteStartObjectAsync().ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("i").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Key)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("a").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.AttributeId)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("n").ConfigureAwait(false);
                    await writer.WriteValueAsync(x.Value.CorrelatedEntity.Name).ConfigureAwait(false);
                    await writer.WriteEndObjectAsync().ConfigureAwait(false);
                }

                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }

            if(Interests.Count > 0)
            {
                // Write interests
                await writer.WritePropertyNameAsync("i").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);

                // Each interest uses its entry key as "i". "t" and "p" carry the item and person
                // the interest joins, serialized the same way as the keys written for the item and
                // person arrays below.
                foreach (KeyValuePair<Guid, ItemPersonCorrelation<Interest>> x in Interests)
                {
                    await writer.WriteStartObjectAsync().ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("i").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Key)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("t").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.ItemId)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("p").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.PersonId)).ConfigureAwait(false);
                    // Complete, Due and Estimate are nullable, and each gets its key only when it
                    // holds a value. An interest with none of them is written with just "i", "t"
                    // and "p".
                    if (x.Value.CorrelatedEntity.Complete.HasValue)
                    {
                        await writer.WritePropertyNameAsync("c").ConfigureAwait(false);
                        await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.CorrelatedEntity.Complete.Value)).ConfigureAwait(false);
                    }
                    if (x.Value.CorrelatedEntity.Due.HasValue)
                    {
                        await writer.WritePropertyNameAsync("d").ConfigureAwait(false);
                        await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.CorrelatedEntity.Due.Value)).ConfigureAwait(false);
                    }
                    if (x.Value.CorrelatedEntity.Estimate.HasValue)
                    {
                        await writer.WritePropertyNameAsync("e").ConfigureAwait(false);
                        // Unlike the other values, the estimate is not passed through
                        // SerializeValue. It is formatted with the "c" standard format string, so
                        // a reader must parse that format back.
                        await writer.WriteValueAsync(x.Value.CorrelatedEntity.Estimate.Value.ToString("c")).ConfigureAwait(false);
                    }
                    await writer.WriteEndObjectAsync().ConfigureAwait(false);
                }

                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }

            if (Items.Count > 0)
            {
                // Write items
                await writer.WritePropertyNameAsync("t").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);

                // Items are written like attributes but without the enumeration flag: "i", "n",
                // and "o" only for notes with visible text.
                foreach (var x in Items)
                {
                    await writer.WriteStartObjectAsync().ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("i").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Key)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("n").ConfigureAwait(false);
                    await writer.WriteValueAsync(x.Value.Name).ConfigureAwait(false);
                    if (!string.IsNullOrWhiteSpace(x.Value.Notes))
                    {
                        await writer.WritePropertyNameAsync("o").ConfigureAwait(false);
                        await writer.WriteValueAsync(x.Value.Notes).ConfigureAwait(false);
                    }
                    await writer.WriteEndObjectAsync().ConfigureAwait(false);
                }

                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }

            if (People.Count > 0)
            {
                // Write people
                await writer.WritePropertyNameAsync("p").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);

                // Each person gets "i" and "n". "a" holds WentAway and is present only when it has
                // a value, so an absent "a" means WentAway was null.
                foreach (var x in People)
                {
                    await writer.WriteStartObjectAsync().ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("i").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Key)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("n").ConfigureAwait(false);
                    await writer.WriteValueAsync(x.Value.Name).ConfigureAwait(false);
                    if (x.Value.WentAway.HasValue)
                    {
                        await writer.WritePropertyNameAsync("a").ConfigureAwait(false);
                        await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.WentAway.Value)).ConfigureAwait(false);
                    }
                    await writer.WriteEndObjectAsync().ConfigureAwait(false);
                }

                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }

            if (Periods.Count > 0)
            {
                // Write periods
                await writer.WritePropertyNameAsync("r").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);

                // Period records reuse the interest layout for "i", "t" and "p" but differ
                // elsewhere. Here "e" is the End time rather than an estimate, and "n" carries
                // notes rather than a name.
                foreach (KeyValuePair<Guid, ItemPersonCorrelation<Period>> x in Periods)
                {
                    await writer.WriteStartObjectAsync().ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("i").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Key)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("t").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.ItemId)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("p").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.PersonId)).ConfigureAwait(false);
                    await writer.WritePropertyNameAsync("e").ConfigureAwait(false);
                    // Start and End are written without any check, so every period has both "e"
                    // and "s". The notes key "n" sits between them only when present.
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.CorrelatedEntity.End)).ConfigureAwait(false);

                    if (!string.IsNullOrWhiteSpace(x.Value.CorrelatedEntity.Notes))
                    {
                        await writer.WritePropertyNameAsync("n").ConfigureAwait(false);
                        await writer.WriteValueAsync(x.Value.CorrelatedEntity.Notes).ConfigureAwait(false);
                    }

                    await writer.WritePropertyNameAsync("s").ConfigureAwait(false);
                    await writer.WriteValueAsync(Extensions.SerializeValue(x.Value.CorrelatedEntity.Start)).ConfigureAwait(false);

                    await writer.WriteEndObjectAsync().ConfigureAwait(false);
                }

                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }

            if (PeriodsTiming.Count > 0)
            {
                // Write periods set
                await writer.WritePropertyNameAsync("m").ConfigureAwait(false);
                await writer.WriteStartArrayAsync().ConfigureAwait(false);

                // This array holds bare id strings, not objects, one per Guid in PeriodsTiming, in
                // that collection's enumeration order.
                foreach (Guid x in PeriodsTiming)
                {
                    await writer.WriteValueAsync(Extensions.SerializeValue(x)).ConfigureAwait(false);
                }

                await writer.WriteEndArrayAsync().ConfigureAwait(false);
            }

            // Closes the root object opened at the top. Each branch above closes its own array
            // before this point, so the JSON is balanced no matter which collections were empty.
            await writer.WriteEndObjectAsync().ConfigureAwait(false);
        }
    }
}
