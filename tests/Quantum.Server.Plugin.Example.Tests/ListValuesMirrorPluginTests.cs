using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Server.Entities;
using Quantum.Server.Plugins;
using Xunit;

namespace Quantum.Server.Plugin.Example.Tests
{
   public class ListValuesMirrorPluginTests
   {
      [Fact]
      public async Task ListValuesAreMirroredToDiskAndEditsComeBackSigned()
      {
         var dataHome = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
         Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
         Guid pluginId = Guid.NewGuid(), teamId = Guid.NewGuid(), client = Guid.NewGuid(), abc = Guid.NewGuid(), xyz = Guid.NewGuid();
         var attributes = new Dictionary<Guid, Quantum.Entities.Attribute> { [client] = new Quantum.Entities.Attribute("Client", null, isEnumeration: true) };
         var before = Frames.Indexed(Frames.Make(attributes,
            new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { [abc] = new AttributeCorrelation<EnumerationValue>(client, new EnumerationValue("ABC Inc.")) }));
         var requested = new TaskCompletionSource<ChangeSet>();

         var plugin = new ListValuesMirrorPlugin();
         await ((IPlugin)plugin).InitializeAsync(pluginId, teamId, null, cs => { requested.TrySetResult(cs); return Task.CompletedTask; }, () => Task.FromResult(before));
         var listDirectory = Path.Combine(dataHome, "PELDERIX Example List Values Mirror Plug-in", teamId.ToString("N"), client.ToString("N"));
         Assert.Equal("Client", File.ReadAllText(Path.Combine(listDirectory, "Name.txt")));
         Assert.Equal("ABC Inc.", File.ReadAllText(Path.Combine(listDirectory, abc.ToString("N") + ".txt")));

         var added = new ChangeSet(createOrUpdateEnumerationValues: new Dictionary<Guid, AttributeCorrelation<EnumerationValue>> { [xyz] = new AttributeCorrelation<EnumerationValue>(client, new EnumerationValue("XYZ Corp")) });
         await plugin.OnChangeSetAppliedAsync(before, added, added);
         Assert.Equal("XYZ Corp", File.ReadAllText(Path.Combine(listDirectory, xyz.ToString("N") + ".txt")));

         File.WriteAllText(Path.Combine(listDirectory, abc.ToString("N") + ".txt"), "ABC Limited");
         var signed = Assert.IsType<PluginInitiatedChangeSet>(await requested.Task.TimeoutAfter());
         Assert.Equal(pluginId, signed.PluginId);
         Assert.Equal("ABC Limited", signed.CreateOrUpdateEnumerationValues[abc].CorrelatedEntity.Name);
         await ((IPlugin)plugin).TerminateAsync();
      }

      [Fact]
      public async Task AChangeSetIsMirroredAfterTheTeamDirectoryWasRemovedByHand()
      {
         var dataHome = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
         Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
         Guid teamId = Guid.NewGuid(), client = Guid.NewGuid();
         var before = Frames.Indexed(Frames.Make());
         var plugin = new ListValuesMirrorPlugin();
         await ((IPlugin)plugin).InitializeAsync(Guid.NewGuid(), teamId, null, cs => Task.CompletedTask, () => Task.FromResult(before));
         var teamDirectory = Path.Combine(dataHome, "PELDERIX Example List Values Mirror Plug-in", teamId.ToString("N"));
         Directory.Delete(teamDirectory, true);

         var added = new ChangeSet(new Dictionary<Guid, Quantum.Entities.Attribute> { [client] = new Quantum.Entities.Attribute("Client", null, isEnumeration: true) });
         await plugin.OnChangeSetAppliedAsync(before, added, added);
         Assert.Equal("Client", File.ReadAllText(Path.Combine(teamDirectory, client.ToString("N"), "Name.txt")));
         await ((IPlugin)plugin).TerminateAsync();
      }
   }

   static class TaskTimeout
   {
      public static async Task<T> TimeoutAfter<T>(this Task<T> task)
      {
         Assert.Same(task, await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(20))));
         return await task;
      }
   }
}
