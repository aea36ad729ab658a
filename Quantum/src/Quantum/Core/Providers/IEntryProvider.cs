/*
 * Declares a provider whose GetEntries returns all of its entries as a list.
 */
using System.Collections.Generic;

namespace Quantum.Core.Providers
{
	public interface IEntryProvider
	{
		List<MALGBAJHOCKGCDMKFJOFEHHDGFNENGHDMNAG> GetEntries();
	}
}
