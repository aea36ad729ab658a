using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using HIIBNHDJOHHFDMCAJIAHJDMHKDHBHPHLPOGL;

namespace DADIKBPNACILNBLKKCHBKHGOBOLGDDEDIJDA
{
	/// <summary>
	/// The landing view's articles, as AKPIJJ…'s OEOJGA… gives them: their count, then each
	/// article's values in the order its record holds them (id, name, description, image, value,
	/// data, extra data).
	/// </summary>
	public class NOGOJLJKOLMOPJCDGOKKKEAEEOAFILCBCFOG : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NOGOJLJKOLMOPJCDGOKKKEAEEOAFILCBCFOG(ICollection<ProfileRecord> entries) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.NOGOJLJKOLMOPJCDGOKKKEAEEOAFILCBCFOG)
		{
			WriteInteger(entries.Count);
			foreach (ProfileRecord entry in entries)
			{
				WriteInteger(entry.GetId());
				WriteString(entry.GetName());
				WriteString(entry.GetDescription());
				WriteString(entry.GetImage());
				WriteInteger(entry.GetValue());
				WriteString(entry.GetData());
				WriteString(entry.GetExtraData());
			}
		}
	}
}
