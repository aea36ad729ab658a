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
   }
}
