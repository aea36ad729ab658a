/*
 * Serializes moderation data into one outgoing packet: tickets, user presets, category names,
 * rights flags and room presets, in that order. Each collection is written as a count followed by
 * its entries. The reader can parse it only if this order and each entry's field layout stay as
 * they are. The permission component is asked about rights by name, and its answers become
 * booleans that are read by position.
 */
using DHGIAPHCIAFICAKFHFBCBNPHLOBDEEFFHPPK;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD;
using HGJJKCCFEFOPIHDBJOABLPMPCDOODDIONCEC;
using IJFDGJKBLBIJJIHLMHMCNGHFLKPNDPCKAAEN;
using CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ;
using JGHHLPOEPGKIEHFGGBENOCLKFFPKDCCLNLGO;

namespace Quantum.Communication.Packets.Outgoing
{
	internal class ModeratorInitComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModeratorInitComposer(ICollection<string> userPresets, ICollection<string> roomPresets, Dictionary<string, List<AOJCIHECAAFKPFLBGFKMLOILCNADABKJPKOL>> categories, ICollection<CCAKBAPCKLHOMPPHIEIKLICNGJICNGOFEGFM> tickets, Quantum.HabboHotel.Users.Permissions.PermissionComponent permissions) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ODBGNIMLIBCEGHDMLBPIMGGEGDNNIOJHAHMOO)
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			// Count prefix for the tickets. Each ticket below writes sixteen fields, and adding or
			// removing one shifts every later read.
			this.WriteInteger(tickets.Count);
			using (IEnumerator<CCAKBAPCKLHOMPPHIEIKLICNGJICNGOFEGFM> enumerator = tickets.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					CCAKBAPCKLHOMPPHIEIKLICNGJICNGOFEGFM item = enumerator.Current;
					this.WriteInteger(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
					this.WriteInteger(item.MFDJNJFFIIFKBIKGCFPOBDBNELFDDAJNKKCC());
					this.WriteInteger(1);
					this.WriteInteger(item.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
					// Elapsed time in milliseconds. The int cast truncates the current timestamp,
					// the stored value is subtracted, and the seconds are multiplied by 1000:
					// 1,000,100 minus 1,000,040 writes 60000. A gap above 2,147,483 seconds
					// overflows int.
					this.WriteInteger(((int)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - Convert.ToInt32(item.ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK)) * 1000);
					this.WriteInteger(item.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC);
					this.WriteInteger(0);
					this.WriteInteger(item.KFGGLKEGJMJBJEEMAFMMNDNODDFJALGBFKAJ);
					this.WriteString(item.HJPNIEHDGIDHIFKHDHGOHJHPKHAEJIDLOKHK);
					this.WriteInteger(item.ADGCLHCAFLMFFMJFJFGKBFCECMCFPPEPEJLH);
					this.WriteString(item.CGIAAPCFCJEPBJNMCMBLAHPGBCKAOFNAFCDD);
					// This field is written only when the ticket's state equals this one enum
					// member; any other state sends 0.
					this.WriteInteger((item.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD == ECBLNFDLCNJPDALIHAHJLACDIGNAGHMOMIPM.APACIIPIDOIGKDLAEHEGHFBIBJLMOIEBPNIO) ? item.CPHEDNEBAEKABBKCBJDPBJCPNNGJNJJOFFBI : 0);
					this.WriteString(item.EBEDKBIGJHGKHNEFHDMJNGDOLJBIIMHFKJEP);
					this.WriteString(item.ILPCNFHBAFDDIADLGCACOBADOHDDPHOCJEKC);
					this.WriteInteger(0);
					this.WriteInteger(0);
				}
			}
			this.WriteInteger(userPresets.Count);
			using (IEnumerator<string> enumerator2 = userPresets.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					string text = enumerator2.Current;
					this.WriteString(text);
				}
			}
			// Only the category keys are sent; the item lists stored under each key are not
			// written.
			this.WriteInteger(categories.Count);
			using (Dictionary<string, List<AOJCIHECAAFKPFLBGFKMLOILCNADABKJPKOL>>.Enumerator enumerator3 = categories.GetEnumerator())
			{
				while (enumerator3.MoveNext())
				{
					KeyValuePair<string, List<AOJCIHECAAFKPFLBGFKMLOILCNADABKJPKOL>> keyValuePair = enumerator3.Current;
					this.WriteString(keyValuePair.Key);
				}
			}
			// Rights flags are read by position. The fourth and fifth both come from mod_ip_ban,
			// so they always match, and the seventh is the constant true.
			this.WriteBoolean(permissions.HasRight("mod_tickets"));
			this.WriteBoolean(permissions.HasRight("mod_see_whispers"));
			this.WriteBoolean(permissions.HasRight("mod_alert"));
			this.WriteBoolean(permissions.HasRight("mod_ip_ban"));
			this.WriteBoolean(permissions.HasRight("mod_ip_ban"));
			this.WriteBoolean(permissions.HasRight("mod_room_alert"));
			this.WriteBoolean(true);
			this.WriteInteger(roomPresets.Count);
			foreach (string text2 in roomPresets)
			{
				this.WriteString(text2);
			}
		}
	}
}
