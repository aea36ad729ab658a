using System;
using System.Collections.Generic;
using System.Data;
using Quantum.Database.Interfaces;

namespace Quantum.HabboHotel.Users.Permissions
{
	/// <summary>
	/// The rights and commands each rank holds: every permission and command row names the lowest
	/// rank that has it, so a user has all those at or below its own rank.
	/// </summary>
	public sealed class PermissionManager
	{
		private readonly Dictionary<string, int> _permissions;

		private readonly Dictionary<string, int> _commands;

		public PermissionManager()
		{
			_permissions = new Dictionary<string, int>();
			_commands = new Dictionary<string, int>();
			Init();
		}

		public void Init()
		{
			_permissions.Clear();
			_commands.Clear();

			using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabase().GetQueryReactor())
			{
				dbClient.SetQuery("SELECT `permission`,`minimum_rank` FROM `permissions`");
				using (DataTable table = dbClient.GetTable())
				{
					foreach (DataRow row in table.Rows)
					{
						_permissions[Convert.ToString(row["permission"])] = Convert.ToInt32(row["minimum_rank"]);
					}
				}

				dbClient.SetQuery("SELECT `command`,`minimum_rank` FROM `permissions_commands`");
				using (DataTable table = dbClient.GetTable())
				{
					foreach (DataRow row in table.Rows)
					{
						_commands[Convert.ToString(row["command"])] = Convert.ToInt32(row["minimum_rank"]);
					}
				}
			}
		}

		public List<string> GetPermissionsForPlayer(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo)
		{
			return ForRank(_permissions, habbo.PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI);
		}

		public List<string> GetCommandsForPlayer(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo)
		{
			return ForRank(_commands, habbo.PHCNHPFNJOCJINGLLIKBPFHPGPEOEMKMEOFI);
		}

		private static List<string> ForRank(Dictionary<string, int> minimumRanks, int rank)
		{
			List<string> names = new List<string>();
			foreach (KeyValuePair<string, int> entry in minimumRanks)
			{
				if (rank >= entry.Value)
				{
					names.Add(entry.Key);
				}
			}
			return names;
		}
	}
}
