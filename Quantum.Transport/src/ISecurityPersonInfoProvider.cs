using Quantum.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quantum.Transport
{
	/// <summary>
	/// Supports getting info about a person needed for security calls.
	/// </summary>
	public interface ISecurityPersonInfoProvider
	{
		/// <summary>Supervisee ids.</summary>
		Task<HashSet<Guid>> GetSuperviseesAsync();
		/// <summary>Snapshot of indexed changes.</summary>
		Task<IndexedFrame> IndexedSnapshotAsync();
		/// <summary>Snapshot of changes.</summary>
		Task<Frame> SnapshotAsync();
		/// <summary>Whether this person is an administrator.</summary>
		bool IsAdmin { get; }
		/// <summary>This person's id.</summary>
		Guid PersonId { get; }
	}
}
