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
	/// <summary>
	/// Builds the moderator start-up message. It writes tickets, then user presets, then category
	/// names, then permission flags, then room presets. Each field is positional, so the reader
	/// depends on this exact order.
	/// </summary>
	internal class ModeratorInitComposer : NCLAKKBGIGJBODHEOGGHDFCMLIOJPBFJMKFH
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ModeratorInitComposer(ICollection<string> userPresets, ICollection<string> roomPresets, Dictionary<string, List<AOJCIHECAAFKPFLBGFKMLOILCNADABKJPKOL>> categories, ICollection<CCAKBAPCKLHOMPPHIEIKLICNGJICNGOFEGFM> tickets, Quantum.HabboHotel.Users.Permissions.PermissionComponent permissions) : base(DMAMAAOMBJFPMHAKCANGPFJBPNDCAMCDEHJN.ODBGNIMLIBCEGHDMLBPIMGGEGDNNIOJHAHMOO)
		{
			DGKPAOFAHGPANBKCELJHMGDBPFIKHLIACGPJ.JIKBKMKDOEDFFMPBPEHJFFKKJNOAANOEGHPO();
			// The ticket count comes before the records. Each record below writes a fixed sequence
			// of fields, so adding or removing a write shifts every later field.
			this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(tickets.Count);
			using (IEnumerator<CCAKBAPCKLHOMPPHIEIKLICNGJICNGOFEGFM> enumerator = tickets.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					CCAKBAPCKLHOMPPHIEIKLICNGJICNGOFEGFM item = enumerator.Current;
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(item.MFDJNJFFIIFKBIKGCFPOBDBNELFDDAJNKKCC());
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(1);
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(item.MGINMDKBICINJHDEGNLEDGGKAFONFNDOBKAO);
					// This is the ticket age in milliseconds: the current Unix time minus the
					// ticket's stored time, times 1000. For example, 1000100 - 1000040 = 60
					// seconds, which gives 60000. The product is an int, so ages beyond 2147483
					// seconds (about 24.8 days) exceed int range.
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(((int)ICEMFCAMMPIKBNLKGBKFKAFKACEMLNICCCFJ.GetUnixTimestamp() - Convert.ToInt32(item.ILKPOGDNHPALBKEFGCPJHIIDPKMLCGNDPFAK)) * 1000);
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(item.JBBIMDILKIOJGEKKNKMGEPDKICLMIJLEGODC);
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(0);
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(item.KFGGLKEGJMJBJEEMAFMMNDNODDFJALGBFKAJ);
					this.GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(item.HJPNIEHDGIDHIFKHDHGOHJHPKHAEJIDLOKHK);
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(item.ADGCLHCAFLMFFMJFJFGKBFCECMCFPPEPEJLH);
					this.GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(item.CGIAAPCFCJEPBJNMCMBLAHPGBCKAOFNAFCDD);
					// The value is sent only while the ticket's status equals that one enum
					// member. Any other status sends 0.
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM((item.DNOJDOPFBGILIDHPKOJHJPBFJFBFLOEOKODD == ECBLNFDLCNJPDALIHAHJLACDIGNAGHMOMIPM.APACIIPIDOIGKDLAEHEGHFBIBJLMOIEBPNIO) ? item.CPHEDNEBAEKABBKCBJDPBJCPNNGJNJJOFFBI : 0);
					this.GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(item.EBEDKBIGJHGKHNEFHDMJNGDOLJBIIMHFKJEP);
					this.GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(item.ILPCNFHBAFDDIADLGCACOBADOHDDPHOCJEKC);
					// Two fixed zeros end every ticket record. Keep them so the record length
					// stays constant.
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(0);
					this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(0);
				}
			}
			// User presets are sent as a count followed by each string.
			this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(userPresets.Count);
			using (IEnumerator<string> enumerator2 = userPresets.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					string text = enumerator2.Current;
					this.GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(text);
				}
			}
			// Only the category keys are sent. The lists held under each key are never written.
			// The order follows the dictionary's enumeration.
			this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(categories.Count);
			using (Dictionary<string, List<AOJCIHECAAFKPFLBGFKMLOILCNADABKJPKOL>>.Enumerator enumerator3 = categories.GetEnumerator())
			{
				while (enumerator3.MoveNext())
				{
					KeyValuePair<string, List<AOJCIHECAAFKPFLBGFKMLOILCNADABKJPKOL>> keyValuePair = enumerator3.Current;
					this.GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(keyValuePair.Key);
				}
			}
			// These are six flag lookups followed by a constant true. The receiver reads them by
			// position.
			this.AEJIHAMDGDKMJKPPFJBGOCCJFMEDLMNICCAI(permissions.HasRight("mod_tickets"));
			this.AEJIHAMDGDKMJKPPFJBGOCCJFMEDLMNICCAI(permissions.HasRight("mod_see_whispers"));
			this.AEJIHAMDGDKMJKPPFJBGOCCJFMEDLMNICCAI(permissions.HasRight("mod_alert"));
			this.AEJIHAMDGDKMJKPPFJBGOCCJFMEDLMNICCAI(permissions.HasRight("mod_ip_ban"));
			this.AEJIHAMDGDKMJKPPFJBGOCCJFMEDLMNICCAI(permissions.HasRight("mod_ip_ban"));
			this.AEJIHAMDGDKMJKPPFJBGOCCJFMEDLMNICCAI(permissions.HasRight("mod_room_alert"));
			this.AEJIHAMDGDKMJKPPFJBGOCCJFMEDLMNICCAI(true);
			// Room presets are sent last, again as a count followed by each string.
			this.EBFFKKBGFBIIPLPOBPIJBOKOJFPHFPDHCLFM(roomPresets.Count);
			foreach (string text2 in roomPresets)
			{
				this.GFHOINOFPNDIEHIGOFHOECBJBINLJJMPGPAH(text2);
			}
		}
	}
}
