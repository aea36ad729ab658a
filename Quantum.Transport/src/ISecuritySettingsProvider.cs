using System;

namespace Quantum.Transport
{
	/// <summary>
	/// Supports acquiring settings needed for client-side access authorization.
	/// </summary>
	public interface ISecuritySettingsProvider
	{
		/// <summary>
		/// Time period window, if any.
		/// </summary>
		TimeSpan? MemberPeriodWindow { get; }

		/// <summary>
		/// Whether members can create attributes.
		/// </summary>
		bool MembersCanCreateAttributes { get; }

		/// <summary>
		/// Whether members can create items.
		/// </summary>
		bool MembersCanCreateItems { get; }

		/// <summary>
		/// Whether members can delete attributes.
		/// </summary>
		bool MembersCanDeleteAttributes { get; }

		/// <summary>
		/// Whether members can delete items.
		/// </summary>
		bool MembersCanDeleteItems { get; }

		/// <summary>
		/// Whether members can read all team items.
		/// </summary>
		bool MembersCanReadAllItems { get; }

		/// <summary>
		/// Whether members can update attributes.
		/// </summary>
		bool MembersCanUpdateAttributes { get; }

		/// <summary>
		/// Whether members can update items.
		/// </summary>
		bool MembersCanUpdateItems { get; }
	}
}
