/*
 * Describes a priced subscription whose length, fixed in days, is also reported in seconds and
 * months.
 */
using System;
using System.Runtime.CompilerServices;

namespace Quantum.Catalog;

public class SubscriptionOffer
{
	public int Id;

	public int Price;

	public string Name;

	public readonly int Days;

	/// <summary>
	/// Overflows int when Days exceeds 24855.
	/// </summary>
	public int LengthInSeconds => Days * 86400;

	/// <summary>
	/// Counts 31-day months, rounded up: 32 days gives 2.
	/// </summary>
	public int LengthInMonths => (int)Math.Ceiling((double)Days / 31.0);

	[MethodImpl(MethodImplOptions.NoInlining)]
	public SubscriptionOffer(int id, int price, string name, int days)
	{
		JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		Id = id;
		Price = price;
		Name = name;
		Days = days;
	}
}
