/*
 * Builds the campaign calendar message from two day lists. It writes two fixed strings, today's
 * day of the month less one, a fixed 25, and then each list as a count followed by its values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using static JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO.DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ;

namespace EMDCAKLEJDAKCFBEPACPENMCKKLMAPKABJFG
{
    internal class GAJPDDKICHHJPIGNPHMHOFNOIEADMKJFFJJM : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		public GAJPDDKICHHJPIGNPHMHOFNOIEADMKJFFJJM(List<int> openedDays, List<int> missedDays) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.CampaignCalendarData)
		{
			JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			WriteString("xmas15");
			WriteString("");
			DateTime date = DateTime.Now;
			// DateTime.Now reads the server's local clock, so on the 10th this writes 9 and on the
			// 1st it writes 0.
			WriteInteger(date.Day - 1);
			WriteInteger(25);
			WriteInteger(openedDays.Count);
			foreach (int openedDay in openedDays)
			{
				WriteInteger(openedDay);
			}
			// An empty list writes just 0, while a null one throws NullReferenceException at
			// Count.
			WriteInteger(missedDays.Count);
			foreach (int missedDay in missedDays)
			{
				WriteInteger(missedDay);
			}
		}
	}
}
