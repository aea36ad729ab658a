using System;
using Quantum.Transport;

namespace Quantum.Server
{
	/// <summary>
	/// Holds values exactly as passed; nothing is checked or copied, so the pending change set
	/// stays shared with the caller.
	/// </summary>
	public class PairedClientTransactorParameters
	{
		public PairedClientTransactorParameters(bool forceRefreshOnNextConnect, DateTime lastSync, string name, PortableChangeSet pendingChangeSet)
		{
			ForceRefreshOnNextConnect = forceRefreshOnNextConnect;
			LastSync = lastSync;
			Name = name;
			PendingChangeSet = pendingChangeSet;
		}

		public bool ForceRefreshOnNextConnect { get; }
		public DateTime LastSync { get; }
		public string Name { get; }
		/// <summary>
		/// Null when the paired client holds no pending changes.
		/// </summary>
		public PortableChangeSet PendingChangeSet { get; }
	}
}
