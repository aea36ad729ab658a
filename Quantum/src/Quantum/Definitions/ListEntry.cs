/*
 * Holds a definition row whose semicolon-separated Values text is kept split into an array, so
 * items can be read by index as text or parsed integers.
 */
using System;
using System.Runtime.CompilerServices;

namespace Quantum.Definitions;

public class ListEntry
{
	public int Id;

	public int Category;

	public string Name;

	public int Width;

	public int Height;

	public bool Enabled;

	private string[] _values;

	public string Values
	{
		get
		{
			return string.Join(";", _values);
		}
		set
		{
			// Setting null throws; "" gives one empty item.
			_values = value.Split(new char[1] { ';' });
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int GetValueAsInt(int index)
	{
		// Throws on an index out of range or a non-numeric item, e.g. "a;5" gives 5 at index 1.
		return int.Parse(_values[index]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public string GetValue(int index)
	{
		return _values[index];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ListEntry(int id, int category, string name, string values, int width, int height, bool enabled)
	{
		JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		Id = id;
		Category = category;
		Name = name;
		Values = values;
		Width = width;
		Height = height;
		Enabled = enabled;
	}
}
