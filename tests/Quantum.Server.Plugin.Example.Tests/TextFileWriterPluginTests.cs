using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Server.Entities;
using Quantum.Server.Plugins;
using Xunit;

namespace Quantum.Server.Plugin.Example.Tests
{
   public class TextFileWriterPluginTests
   {
      [Fact]
      public async Task AppliedChangesAreWrittenToTheTeamsAuditFile()
      {
         Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName);
         Guid campaign = Guid.NewGuid(), ann = Guid.NewGuid(), period = Guid.NewGuid(), grant = Guid.NewGuid();
         var items = new Dictionary<Guid, Item> { [campaign] = new Item("Print campaign") };
         var people = new Dictionary<Guid, Person> { [ann] = new Person("Ann") };
         DateTime start = new DateTime(2024, 5, 6, 10, 0, 0, DateTimeKind.Utc);
         var before = Frames.Indexed(Frames.Make(items: items, people: people,
            periods: new Dictionary<Guid, ItemPersonCorrelation<Period>> { [period] = new ItemPersonCorrelation<Period>(campaign, ann, new Period(start, start)) }, timing: period));
         var after = Frames.Indexed(Frames.Make(items: items, people: people,
            periods: new Dictionary<Guid, ItemPersonCorrelation<Period>> { [period] = new ItemPersonCorrelation<Period>(campaign, ann, new Period(start.AddHours(1), start)) }));

         var plugin = new TextFileWriterPlugin();
         await ((IPlugin)plugin).InitializeAsync(Guid.NewGuid(), Guid.NewGuid(), null, cs => Task.CompletedTask, () => Task.FromResult(after));
         var changes = new ApiInitiatedChangeSet(before.Difference(after), grant);
         await plugin.OnChangeSetAppliedAsync(before, changes, changes);

         var response = (HttpResponseMessage)await plugin.OnApiRequestAsync(new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/"));
         var audit = await response.Content.ReadAsStringAsync();
         Assert.Contains($"Third-party via API (using access grant {grant:N}) performed the following actions: updated time slice for person Ann", audit);
         Assert.Contains($"stopped timing time slice ({period:N}) which is for \"Ann\"", audit);

         Assert.Equal(HttpStatusCode.Accepted, await plugin.OnApiRequestAsync(new HttpRequestMessage(HttpMethod.Delete, "http://127.0.0.1/")));
         Assert.Equal(HttpStatusCode.NotFound, await plugin.OnApiRequestAsync(new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/")));
      }

      [Fact]
      public async Task AListPropertyAndAnItemCreatedWithTheItemsValueAreWrittenToTheAuditFile()
      {
         Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName);
         Guid ann = Guid.NewGuid(), client = Guid.NewGuid(), abc = Guid.NewGuid(), report = Guid.NewGuid();
         var people = new Dictionary<Guid, Person> { [ann] = new Person("Ann") };
         var before = Frames.Indexed(Frames.Make(people: people));
         var after = Frames.Indexed(Frames.Make(
            new Dictionary<Guid, Quantum.Entities.Attribute> { [client] = new Quantum.Entities.Attribute("Client", null, isEnumeration: true) },
            new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { [abc] = new AttributeCorrelation<EnumerationValue>(client, new EnumerationValue("ABC Inc.")) },
            new Dictionary<Guid, Item> { [report] = new Item("Quarterly report") }, people,
            attributeValues: new Dictionary<AttributeObjectCompositeKey, object> { [new AttributeObjectCompositeKey(client, report)] = abc }));

         // As the server calls it: the state before the change set, the change set, and the state after it as the snapshot.
         var plugin = new TextFileWriterPlugin();
         await ((IPlugin)plugin).InitializeAsync(Guid.NewGuid(), Guid.NewGuid(), null, cs => Task.CompletedTask, () => Task.FromResult(after));
         var changes = new PersonInitiatedChangeSet(before.Difference(after), ann);
         await plugin.OnChangeSetAppliedAsync(before, changes, changes);

         var audit = await ((HttpResponseMessage)await plugin.OnApiRequestAsync(new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/"))).Content.ReadAsStringAsync();
         Assert.Contains($"created list value \"ABC Inc.\" ({abc}) for list property Client ({client})", audit);
         Assert.Contains($"set list property Client ({client}) value for item Quarterly report ({report}) to ABC Inc. ({abc})", audit);
      }
   }
}
