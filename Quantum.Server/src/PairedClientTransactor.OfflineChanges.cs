using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quantum.Entities;
using Quantum.Server.Entities;
using Quantum.Transport;

namespace Quantum.Server
{
	public partial class PairedClientTransactor
	{
		/// <summary>
		/// The paired client whose session is being started.
		/// </summary>
		private PairedClientTransactor bck => this;

		/// <summary>
		/// The client's view of the team as it stood after its offline changes were applied; the
		/// entities related to rejected deletions are looked up in it.
		/// </summary>
		private IndexedFrame OfflineChangesFrame;

		/// <summary>
		/// Applies the changes a client made while offline, as its own changes, through its person
		/// and team. Returns the changes that were rejected: none when they were applied, all of
		/// them when the team refused them.
		/// </summary>
		private async Task<ChangeSet> ApplyOfflineChangesAsync(ChangeSet offlineChanges)
		{
			try
			{
				await ApplyChangesAsync(new PairedClientInitiatedChangeSet(new PersonInitiatedChangeSet(offlineChanges), PairedClientId)).ConfigureAwait(false);

				return new ChangeSet();
			}
			catch (ChangeSetRejectedException ex)
			{
				Host.Current.LogException($"Offline changes of paired client {PairedClientId} were rejected.", ex, LoggingLevel.Detailed);

				return offlineChanges;
			}
			finally
			{
				OfflineChangesFrame = await IndexedSnapshotAsync().ConfigureAwait(false);
			}
		}

		/// <summary>
		/// The attribute values of an attribute, of an item, or holding an enumeration value.
		/// </summary>
		private IEnumerable<AttributeObjectCompositeKey> DetermineRelatedAttributeObjectCompositeKeys(Guid id)
			=> OfflineChangesFrame.AttributeValues.Where(kv => kv.Key.AttributeId == id || kv.Key.ObjectId == id || kv.Value is Guid enumerationValueId && enumerationValueId == id).Select(kv => kv.Key);

		/// <summary>
		/// The enumeration values of an attribute.
		/// </summary>
		private IEnumerable<Guid> DetermineRelatedEnumerationValueIds(Guid attributeId)
			=> OfflineChangesFrame.EnumerationValues.Where(kv => kv.Value.AttributeId == attributeId).Select(kv => kv.Key);

		/// <summary>
		/// The interests in an item or of a person.
		/// </summary>
		private IEnumerable<Guid> DetermineRelatedInterestIds(Guid id)
			=> OfflineChangesFrame.Interests.Where(kv => kv.Value.ItemId == id || kv.Value.PersonId == id).Select(kv => kv.Key);

		/// <summary>
		/// The periods on an item or of a person.
		/// </summary>
		private IEnumerable<Guid> DetermineRelatedPeriodIds(Guid id)
			=> OfflineChangesFrame.Periods.Where(kv => kv.Value.ItemId == id || kv.Value.PersonId == id).Select(kv => kv.Key);
	}
}
