/*
 * Base class for plug-ins that implements IPlugin explicitly, so the host drives the lifecycle
 * while subclasses override the virtual On hooks. InitializeAsync stores the ids and host
 * callbacks, fills setting properties from JSON strings, then calls OnLoadedAsync. TerminateAsync
 * calls OnUnloadingAsync and serializes the same properties back, so settings round-trip between
 * the two calls. Subclasses reach the host only through SignChanges, ApplySignedChangesAsync and
 * SnapshotAsync. These use the stored callbacks and id, so they need InitializeAsync to have run
 * first.
 */
using Newtonsoft.Json;
using Quantum.Entities;
using Quantum.Server.Entities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace Quantum.Server.Plugins
{
    public abstract class Plugin : IPlugin
    {
        #region Static

        /// <summary>
        /// Cache of setting properties for each concrete plug-in type, so reflection runs once per
        /// type rather than on every initialize or terminate. It is shared across all instances and
        /// threads.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, IReadOnlyList<(PropertyInfo PropertyInfo, PluginSettingAttribute Attribute)>> settingsByType =
            new ConcurrentDictionary<Type, IReadOnlyList<(PropertyInfo PropertyInfo, PluginSettingAttribute Attribute)>>();

        #endregion

        #region Fields

        private Func<ChangeSet, Task> applyChangesAsyncHandler;

        private Func<Task<IndexedFrame>> requestSnapshotAsyncHandler;

        private Guid pluginId = Guid.Empty;

        private Guid teamId;

        #endregion

        #region Methods

        /// <summary>
        /// Keeps the type's public properties marked with PluginSettingAttribute, each paired with
        /// its attribute. Unmarked properties get a null attribute and are filtered out.
        /// </summary>
        private static IReadOnlyList<(PropertyInfo PropertyInfo, PluginSettingAttribute Attribute)> CreateSettings(Type type)
        {
            return type
                .GetProperties()
                .Select(SelectPluginSettingAttribute)
                .Where(WherePluginSettingAttributeIsNotNull)
                .ToImmutableArray();
        }

        private static (PropertyInfo propertyInfo, PluginSettingAttribute pluginSettingAttribute) SelectPluginSettingAttribute(PropertyInfo propertyInfo)
        {
            return (propertyInfo, propertyInfo.GetCustomAttribute<PluginSettingAttribute>());
        }

        private static Guid SelectSettingId((PropertyInfo PropertyInfo, PluginSettingAttribute Attribute) tuple)
        {
            return tuple.Attribute.Id;
        }

        private static bool WherePluginSettingAttributeIsNotNull((PropertyInfo PropertyInfo, PluginSettingAttribute Attribute) tuple)
        {
            return tuple.Attribute != null;
        }

        protected Task ApplySignedChangesAsync(PluginInitiatedChangeSet changeSet)
        {
            // Only change sets stamped with this plug-in's own id by SignChanges pass. Any other
            // id is refused before the host sees it.
            if (changeSet.PluginId != pluginId)
            {
                throw new ArgumentException("Specified changes have not been authorized", nameof(changeSet));
            }

            return applyChangesAsyncHandler(changeSet);
        }

        private IReadOnlyList<(PropertyInfo PropertyInfo, PluginSettingAttribute Attribute)> GetSettingsPropertyInfos()
        {
            return settingsByType.GetOrAdd(GetType(), CreateSettings);
        }

        async Task IPlugin.InitializeAsync(Guid pluginId, Guid teamId, IReadOnlyDictionary<Guid, string> settings,
            Func<ChangeSet, Task> applyChangesAsyncHandler, Func<Task<IndexedFrame>> requestSnapshotAsyncHandler)
        {
            if (this.pluginId != Guid.Empty)
            {
                throw new InvalidOperationException("Plug-in is already initialized");
            }

            this.pluginId = pluginId;
            this.teamId = teamId;
            this.applyChangesAsyncHandler = applyChangesAsyncHandler;
            this.requestSnapshotAsyncHandler = requestSnapshotAsyncHandler;

            if (settings != null)
            {
                // An absent key leaves the property at its current value, and keys that match no
                // property are ignored.
                foreach ((PropertyInfo PropertyInfo, PluginSettingAttribute Attribute) in GetSettingsPropertyInfos())
                {
                    if (settings.TryGetValue(Attribute.Id, out string serializedValue))
                    {
                        // Each stored string is JSON, deserialized to the property's declared
                        // type, so for an int property "5" becomes 5. A malformed string makes
                        // JsonConvert throw, and InitializeAsync fails before OnLoadedAsync runs.
                        PropertyInfo.SetValue(this, JsonConvert.DeserializeObject(serializedValue, PropertyInfo.PropertyType));
                    }
                }
            }

            // Runs after settings are assigned so overrides see the loaded values.
            await OnLoadedAsync().ConfigureAwait(false);
        }

        public virtual Task<object> OnApiRequestAsync(HttpRequestMessage httpRequestMessage)
        {
            // By default every API request is rejected with a faulted task rather than a
            // synchronous throw.
            return Task.FromException<object>(new BadRequestException());
        }

        public virtual Task<ChangeSet> OnChangeSetAppliedAsync(IndexedFrame originalState, ChangeSet changesApplied, ChangeSet inScopeChangesApplied)
        {
            // By default the in-scope changes pass through unchanged.
            return Task.FromResult(inScopeChangesApplied);
        }

        public virtual Task OnChangeSetApplyingAsync(ChangeSet changesToBeApplied)
        {
            return Task.CompletedTask;
        }

        public virtual Task OnChangeSetRejectedAsync(ChangeSet rejectedChanges, Exception rejectionException)
        {
            return Task.CompletedTask;
        }

        public virtual Task OnLoadedAsync()
        {
            return Task.CompletedTask;
        }

        public virtual Task OnUnloadingAsync()
        {
            return Task.CompletedTask;
        }

        private string SelectSettingSerializedValue((PropertyInfo PropertyInfo, PluginSettingAttribute Attribute) tuple)
        {
            return JsonConvert.SerializeObject(tuple.PropertyInfo.GetValue(this), Formatting.None);
        }

        protected PluginInitiatedChangeSet SignChanges(ChangeSet changeSet)
        {
            return new PluginInitiatedChangeSet(changeSet, pluginId);
        }

        protected Task<IndexedFrame> SnapshotAsync()
        {
            return requestSnapshotAsyncHandler();
        }

        async Task<IReadOnlyDictionary<Guid, string>> IPlugin.TerminateAsync()
        {
            await OnUnloadingAsync().ConfigureAwait(false);

            // Serializes each setting property's current value to compact JSON keyed by its
            // attribute id, the form InitializeAsync reads back. Two properties sharing an id make
            // ToImmutableDictionary throw.
            return GetSettingsPropertyInfos().ToImmutableDictionary(SelectSettingId, SelectSettingSerializedValue);
        }

        #endregion

        #region Properties

        protected Guid TeamId
        {
            get
            {
                return teamId;
            }
        }

        #endregion
    }
}
