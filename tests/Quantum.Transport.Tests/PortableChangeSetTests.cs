using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Quantum.Entities;
using Quantum.Transport;
using Xunit;

namespace Quantum.Transport.Tests
{
    public class PortableChangeSetTests
    {
        [Fact]
        public void AChangeSetCrossesTheWireAsJson()
        {
            var attributeId = Guid.NewGuid();
            var itemId = Guid.NewGuid();
            var personId = Guid.NewGuid();
            var periodId = Guid.NewGuid();
            var start = new DateTime(2026, 3, 2, 9, 0, 0, DateTimeKind.Utc);
            var changeSet = new ChangeSet(
                createOrUpdateAttributeValues: new Dictionary<AttributeObjectCompositeKey, object> { [new AttributeObjectCompositeKey(attributeId, itemId)] = "urgent" },
                createOrUpdateItems: new Dictionary<Guid, Item> { [itemId] = new Item("Write the report") },
                createOrUpdatePeriods: new Dictionary<Guid, ItemPersonCorrelation<Period>> { [periodId] = new ItemPersonCorrelation<Period>(itemId, personId, new Period(start.AddHours(1), start)) },
                deleteAttributeValues: new[] { new AttributeObjectCompositeKey(attributeId, personId) },
                deletePeople: new[] { Guid.NewGuid() },
                periodsStopTiming: new[] { periodId });

            var json = JsonConvert.SerializeObject(new PortableChangeSet(changeSet));
            var received = JsonConvert.DeserializeObject<PortableChangeSet>(json).ToChangeSet();

            Assert.True(changeSet.Except(received).IsEmpty);
            Assert.True(received.Except(changeSet).IsEmpty);
            Assert.Equal("urgent", received.CreateOrUpdateAttributeValues[new AttributeObjectCompositeKey(attributeId, itemId)]?.ToString());
            Assert.Equal(start.AddHours(1), received.CreateOrUpdatePeriods[periodId].CorrelatedEntity.End);
        }
    }
}
