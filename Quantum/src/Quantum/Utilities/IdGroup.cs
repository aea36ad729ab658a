/*
 * Pairs a name with a list of ids. The constructor creates the list, but default(IdGroup) leaves
 * Ids null, and copies of the struct share one list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quantum.Core;

namespace Quantum.Utilities
{
	public struct IdGroup
	{
		public readonly string Name;
		public List<int> Ids;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IdGroup(string name)
		{
			RuntimeGuard.Touch();
			Name = name;
			Ids = new List<int>();
		}
	}
}
