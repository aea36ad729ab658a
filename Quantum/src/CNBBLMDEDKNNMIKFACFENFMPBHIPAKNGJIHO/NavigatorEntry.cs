/*
 * Holds a navigator entry as four values: an int id and name, label and value strings. The
 * constructor sets all four, and paired get and set methods expose each one with no checks, so any
 * value given, null included, is stored unchanged.
 */
using System.Runtime.CompilerServices;

namespace CNBBLMDEDKNNMIKFACFENFMPBHIPAKNGJIHO
{
	public partial class NavigatorEntry
	{
		private int id;

		private string name;

		private string label;

		private string value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NavigatorEntry(int id, string name, string label, string value)
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			this.id = id;
			this.name = name;
			this.label = label;
			this.value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetId()
		{
			return id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetId(int newValue)
		{
			id = newValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetName()
		{
			return name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetName(string newValue)
		{
			name = newValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetLabel()
		{
			return label;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLabel(string newValue)
		{
			label = newValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetValue()
		{
			return value;
		}

		/// <summary>
		/// Because the parameter is named newValue, the name value here refers to the field without
		/// needing this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(string newValue)
		{
			value = newValue;
		}
	}
}
