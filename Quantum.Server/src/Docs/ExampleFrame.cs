/*
 * Produces an example Frame by copying a live snapshot of the shared ExampleData.Transactor into
 * the client-side model types. Because the transactor may not be set yet when an example is
 * requested, the method first polls for it with a time limit. It then takes one snapshot and maps
 * each of its collections. Dictionaries keep the snapshot's keys, and attribute values become a
 * flat list.
 */
using Quantum.Server.Api.Client;
using Quantum.Server.Docs;
using System.Linq;
using System.Threading.Tasks;

namespace Quantum.Server.Docs
{
    public class ExampleFrame : IProvideExamples
    {
        public async Task<object> GetExamplesAsync()
        {
            // The deadline is 30 seconds from now. With a 250 ms poll, that allows about 120
            // checks before the loop stops waiting.
            var delayTimeout = System.DateTime.UtcNow + System.TimeSpan.FromSeconds(30);

            while ((ExampleData.Transactor == null) &&
                   (System.DateTime.UtcNow < delayTimeout))
            {
                // Task.Delay yields the thread between checks instead of spinning.
                await Task.Delay(250);
            }

            // One snapshot feeds every collection below, so all parts of the example reflect the
            // same state.
            var snapshot = await ExampleData.Transactor.SnapshotAsync();

            // Entities are copied field by field. For enumeration values, interests and periods,
            // the descriptive fields come from CorrelatedEntity while ItemId, PersonId or
            // AttributeId sit on the value itself. An attribute value's composite key supplies
            // AttributeId and ObjectId, and ObjectId is stored as ItemId.
            return new Frame
            {
                Attributes = snapshot.Attributes.ToDictionary(kv => kv.Key, kv => new Attribute
                {
                    IsEnumeration = kv.Value.IsEnumeration,
                    Name = kv.Value.Name,
                    Notes = kv.Value.Notes
                }),

                AttributeValues = snapshot.AttributeValues.Select(kv => new AttributeValue
                {
                    AttributeId = kv.Key.AttributeId,
                    ItemId = kv.Key.ObjectId,
                    Value = kv.Value
                }).ToList(),

                EnumerationValues = snapshot.EnumerationValues.ToDictionary(kv => kv.Key, kv => new EnumerationValue
                {
                    AttributeId = kv.Value.AttributeId,
                    Name = kv.Value.CorrelatedEntity.Name,
                }),

                Interests = snapshot.Interests.ToDictionary(kv => kv.Key, kv => new Interest
                {
                    Complete = kv.Value.CorrelatedEntity.Complete,
                    Due = kv.Value.CorrelatedEntity.Due,
                    Estimate = kv.Value.CorrelatedEntity.Estimate,
                    ItemId = kv.Value.ItemId,
                    PersonId = kv.Value.PersonId
                }),

                Items = snapshot.Items.ToDictionary(kv => kv.Key, kv => new Item
                {
                    Name = kv.Value.Name,
                    Notes = kv.Value.Notes
                }),

                People = snapshot.People.ToDictionary(kv => kv.Key, kv => new Person
                {
                    Name = kv.Value.Name
                }),

                Periods = snapshot.Periods.ToDictionary(kv => kv.Key, kv => new Period
                {
                    End = kv.Value.CorrelatedEntity.End,
                    ItemId = kv.Value.ItemId,
                    Notes = kv.Value.CorrelatedEntity.Notes,
                    PersonId = kv.Value.PersonId,
                    Start = kv.Value.CorrelatedEntity.Start
                })
            };
        }
    }
}
