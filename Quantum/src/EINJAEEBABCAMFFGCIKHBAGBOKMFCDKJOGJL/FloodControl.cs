using System;
using System.Collections.Generic;

namespace EINJAEEBABCAMFFGCIKHBAGBOKMFCDKJOGJL
{
	public partial class FloodControl
	{
		private List<FJGMDCGEDHDOJIGFLCCMDBGMGKFNJANHGNEP> entries;

		public DateTime LastEntryTime;

		public DateTime BlockedUntil;

		public void Check()
		{
			lock (entries)
			{
				int count = GetCount(entries);
				if (count < 2)
				{
					return;
				}
				float score = 0.1f;
				FJGMDCGEDHDOJIGFLCCMDBGMGKFNJANHGNEP previous = entries[0];
				for (int index = 0; index < count - 1; index++)
				{
					FJGMDCGEDHDOJIGFLCCMDBGMGKFNJANHGNEP current = entries[index];
					if (previous == current)
					{
						continue;
					}
					previous = current;
					score += 0.1f;
				}
				if (count * score > 1f)
				{
					BlockedUntil = GetNow().AddMinutes(count / 2);
				}
			}
		}

		public void Add(FJGMDCGEDHDOJIGFLCCMDBGMGKFNJANHGNEP entry)
		{
			lock (entries)
			{
				LastEntryTime = GetNow();
				entries.Add(entry);
			}
		}

		internal static void InitializeRuntime()
		{
			JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
		}

		internal static int GetCount(object list)
		{
			return ((List<FJGMDCGEDHDOJIGFLCCMDBGMGKFNJANHGNEP>)list).Count;
		}

		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}
	}
}
