using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Quantum.Entities;
using Xunit;
using Attribute = Quantum.Entities.Attribute;
using EnumerationValue = Quantum.Entities.EnumerationValue;
using Item = Quantum.Entities.Item;

namespace Quantum.Server.Tests
{
    public partial class ServerTests
    {
        [Fact]
        public async Task WithThePluginsLoadedAListPropertyAndAnItemCreatedWithItsValueReachTheOtherClientAndTheAuditLog()
        {
            var teamId = await TeamAsync("stark", "tony", "pepper");
            var (_, sender) = await PairedAsync("stark", "tony");
            var (otherCore, receiver) = await PairedAsync("stark", "pepper");
            await sender.StartSessionAsync(false);
            await receiver.StartSessionAsync(false);

            Guid client = Guid.NewGuid(), abc = Guid.NewGuid(), report = Guid.NewGuid();
            var value = new AttributeObjectCompositeKey(client, report);
            await sender.SendChangeSetAsync(new ChangeSet(
                createOrUpdateAttributes: new Dictionary<Guid, Attribute> { [client] = new Attribute("Client", null, isEnumeration: true) },
                createOrUpdateAttributeValues: new Dictionary<AttributeObjectCompositeKey, object> { [value] = abc },
                createOrUpdateEnumerationValues: new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { [abc] = new AttributeCorrelation<EnumerationValue>(client, new EnumerationValue("ABC Inc.")) },
                createOrUpdateItems: new Dictionary<Guid, Item> { [report] = new Item("Quarterly report") }));
            await sender.WaitForChangesRoundtripAsync();

            for (var i = 0; i < 100 && !(await otherCore.SnapshotAsync()).AttributeValues.ContainsKey(value); i++)
                await Task.Delay(100);
            var frame = await otherCore.SnapshotAsync();
            Assert.Equal(abc, (Guid)frame.AttributeValues[value]);
            Assert.Equal("ABC Inc.", frame.EnumerationValues[abc].CorrelatedEntity.Name);
            Assert.Contains($"set list property Client ({client}) value for item Quarterly report ({report}) to ABC Inc. ({abc})",
                File.ReadAllText(Path.Combine("GSS Example Text File Writer Plug-in", $"{teamId:N}.log")));

            await sender.EndSessionAsync();
            await receiver.EndSessionAsync();
        }
    }
}
