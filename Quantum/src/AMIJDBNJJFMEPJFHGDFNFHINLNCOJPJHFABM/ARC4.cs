using System;

namespace AMIJDBNJJFMEPJFHGDFNFHINLNCOJPJHFABM
{
	public partial class ARC4
	{
		private int savedI;

		private int savedJ;

		private byte[] savedTable;

		private bool hasSavedState;

		private int i;

		private int j;

		private byte[] table;

		public ARC4()
		{
			InitializeRuntime();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			table = new byte[256];
			savedTable = new byte[256];
		}

		public ARC4(byte[] key)
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
			table = new byte[256];
			savedTable = new byte[256];
			hasSavedState = false;
			Initialize(key);
		}

		private void Initialize(byte[] key)
		{
			i = 0;
			j = 0;
			i = 0;
			while (i < 256)
			{
				table[i] = (byte)i;
				i++;
			}
			i = 0;
			while (i < 256)
			{
				j = j + table[i] + key[i % key.Length] & 0xFF;
				Swap(i, j);
				i++;
			}
			i = 0;
			j = 0;
		}

		private void Swap(int first, int second)
		{
			byte temp = table[first];
			table[first] = table[second];
			table[second] = temp;
		}

		private byte NextByte()
		{
			i = i + 1 & 0xFF;
			j = j + table[i] & 0xFF;
			Swap(i, j);
			return table[table[i] + table[j] & 0xFF];
		}

		public void SaveState()
		{
			hasSavedState = true;
			savedI = i;
			savedJ = j;
			CopyArray(table, savedTable, 0);
		}

		public void RestoreState()
		{
			if (!hasSavedState)
			{
				return;
			}
			hasSavedState = false;
			i = savedI;
			j = savedJ;
			savedTable.CopyTo(table, 0);
		}

		public void Parse(ref byte[] data)
		{
			for (int index = 0; index < data.Length; index++)
			{
				data[index] ^= NextByte();
			}
		}

		public void Parse(ref byte[] data, int start, int end)
		{
			for (int index = start; index < end; index++)
			{
				data[index] ^= NextByte();
			}
		}

		internal static void InitializeRuntime()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		internal static void CopyArray(object source, object destination, int index)
		{
			((Array)source).CopyTo((Array)destination, index);
		}
	}
}
