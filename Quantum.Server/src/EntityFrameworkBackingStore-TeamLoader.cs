using System;

namespace Quantum.Server
{
	public partial class EntityFrameworkBackingStore : BackingStore
	{
		/// <summary>
		/// Reads one team's rows for LoadTeamTransactorAsync; each of its loads opens and disposes
		/// its own context through the store.
		/// </summary>
		private sealed partial class TeamLoader
		{
			private readonly EntityFrameworkBackingStore backingStore;
			private readonly Guid teamId;

			public TeamLoader(EntityFrameworkBackingStore backingStore, Guid teamId)
			{
				this.backingStore = backingStore;
				this.teamId = teamId;
			}
		}
	}
}
