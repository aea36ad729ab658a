/*
 * Plug-in contract: the host initializes it with ids, settings and callbacks for applying changes
 * and taking snapshots, and terminating returns settings keyed by id.
 */
using Quantum.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quantum.Server.Plugins
{
    public interface IPlugin
    {
        #region Methods

        Task InitializeAsync(Guid pluginId, Guid teamId, IReadOnlyDictionary<Guid, string> settings, Func<ChangeSet, Task> applyChangesAsyncHandler,
            Func<Task<IndexedFrame>> requestSnapshotAsyncHandler);

        Task<IReadOnlyDictionary<Guid, string>> TerminateAsync();

        #endregion
    }
}
