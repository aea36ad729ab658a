using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Server.Entities;
using Quantum.Server.Plugins;
using Xunit;

namespace Quantum.Server.Plugins.Tests
{
   public class PluginTests
   {
      const string ThresholdId = "{0B4A4C5E-9D61-4E5B-8C61-2F0F1D7E6A11}";

      class CountingPlugin : Plugin
      {
         [PluginSetting(ThresholdId, "Threshold", "Count at which to act")]
         public int Threshold { get; set; }

         public Task SendAsync(PluginInitiatedChangeSet changeSet) => ApplySignedChangesAsync(changeSet);

         public PluginInitiatedChangeSet Sign(ChangeSet changeSet) => SignChanges(changeSet);
      }

      [Fact]
      public async Task SettingsAreLoadedAndSavedAndOnlyOwnSignedChangesPass()
      {
         Guid pluginId = Guid.NewGuid(), thresholdId = Guid.Parse(ThresholdId);
         var applied = new List<ChangeSet>();
         var plugin = new CountingPlugin();
         await ((IPlugin)plugin).InitializeAsync(pluginId, Guid.NewGuid(), new Dictionary<Guid, string> { [thresholdId] = "42" },
            cs => { applied.Add(cs); return Task.CompletedTask; }, () => Task.FromResult<IndexedFrame>(null));
         Assert.Equal(42, plugin.Threshold);

         var changes = new ChangeSet(deleteItems: new[] { Guid.NewGuid() });
         await plugin.SendAsync(plugin.Sign(changes));
         await Assert.ThrowsAsync<ArgumentException>(() => plugin.SendAsync(new PluginInitiatedChangeSet(changes, Guid.NewGuid())));
         Assert.Equal(pluginId, Assert.IsType<PluginInitiatedChangeSet>(Assert.Single(applied)).PluginId);

         plugin.Threshold = 7;
         Assert.Equal("7", (await ((IPlugin)plugin).TerminateAsync())[thresholdId]);
         await Assert.ThrowsAsync<InvalidOperationException>(() => ((IPlugin)plugin).InitializeAsync(pluginId, Guid.NewGuid(), null, null, null));
      }
   }
}
