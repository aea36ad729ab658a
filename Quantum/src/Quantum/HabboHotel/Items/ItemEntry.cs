/*
 * Pairs an item id with an amount, a value and a flag, and resolves the item's name through the
 * game's item name manager by way of two object-typed helpers that cast back to Game and
 * ItemNameManager.
 */
using System.Runtime.CompilerServices;
using Quantum.Core;

namespace Quantum.HabboHotel.Items
{
	public class ItemEntry
	{
		public int Id;
		public int Amount;
		public double Value;
		public bool Flag;

		/// <summary>
		/// Flag is false when the caller passes only three arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ItemEntry(int id, int amount, double value, bool flag = false)
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
			Id = id;
			Amount = amount;
			Value = value;
			Flag = flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetName()
		{
			// The name is looked up on each call rather than stored, so it reflects whatever the
			// name manager holds at that moment.
			return (string)LookupName(GetNameManager(QuantumEnvironment.GetGame()), Id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNameManager(object game)
		{
			return ((Game)game).GetItemNameManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupName(object manager, int id)
		{
			return ((ItemNameManager)manager).GetName(id);
		}
	}
}
