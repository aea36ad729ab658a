/*
 * Keeps one user's permission names, allowed commands and timed command bans in memory. Init fills
 * all three, taking permissions and commands from the game's permission manager and unexpired bans
 * from the user_cmdbans table. HasRight, HasCommand and IsCommandBanned then answer from memory,
 * and SetCommandBan edits the bans. Dispose writes unexpired bans back as inserts and then nulls
 * the collections, so it must be the last call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Quantum.Database.Interfaces;

namespace Quantum.HabboHotel.Users.Permissions
{
	public sealed class PermissionComponent
	{
		private List<string> _permissions;

		private List<string> _commands;

		/// <summary>
		/// Maps a command prefix to its ban expiry, as a Unix timestamp in seconds.
		/// </summary>
		private Dictionary<string, int> _commandBans;

		private int _userId;

		public PermissionComponent()
		{
			_permissions = new List<string>();
			_commands = new List<string>();
			_commandBans = new Dictionary<string, int>();
		}

		public bool Init(PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI habbo)
		{
			_userId = habbo.GetId();
			_permissions.Clear();
			_commands.Clear();
			_commandBans.Clear();

			_permissions.AddRange(QuantumEnvironment.GetGame().GetPermissionManager().GetPermissionsForPlayer(habbo));
			_commands.AddRange(QuantumEnvironment.GetGame().GetPermissionManager().GetCommandsForPlayer(habbo));

			using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabase().GetQueryReactor())
			{
				dbClient.SetQuery("SELECT * FROM `user_cmdbans` WHERE user_id = '" + habbo.GetId() + "'");
				using (DataTable table = dbClient.GetTable())
				{
					foreach (DataRow row in table.Rows)
					{
						int expiration = Convert.ToInt32(row["expiration"]);
						string command = Convert.ToString(row["command"]);

						// Rows that have already expired are deleted from the table instead of
						// being loaded.
						if ((int)QuantumEnvironment.GetUnixTimestamp() >= expiration)
						{
							dbClient.RunQuery("DELETE FROM `user_cmdbans` WHERE user_id = '" + habbo.GetId() + "' AND command = '" + EscapeString(command) + "' LIMIT 1");
							continue;
						}

						// If a command has several rows, the first row read is kept.
						if (!_commandBans.ContainsKey(command))
						{
							_commandBans.Add(command, expiration);
						}
					}
				}
			}

			return true;
		}

		public bool HasRight(string right)
		{
			return _permissions.Contains(right);
		}

		public void SetCommandBan(string command, int expiration)
		{
			if (_commandBans.ContainsKey(command))
			{
				_commandBans.Remove(command);
				// For an existing ban, an expiration of zero or less lifts it. A command with no
				// ban is added with whatever value is given.
				if (expiration > 0)
				{
					_commandBans.Add(command, expiration);
				}
				return;
			}

			_commandBans.Add(command, expiration);
		}

		public bool IsCommandBanned(string command, out double minutesLeft)
		{
			minutesLeft = 0.0;

			foreach (KeyValuePair<string, int> ban in _commandBans)
			{
				// Keys match as prefixes of the command, and the first matching entry decides the
				// result.
				if (!command.StartsWith(ban.Key))
				{
					continue;
				}

				if (Convert.ToInt32(QuantumEnvironment.GetUnixTimestamp()) <= ban.Value)
				{
					// Example: with an expiry of 1000 and a current time of 730, (1000 - 730) / 60
					// = 4.5, which floors to 4.
					minutesLeft = Math.Floor((ban.Value - QuantumEnvironment.GetUnixTimestamp()) / 60.0);
					return true;
				}

				// An expired match is dropped. Returning at once stops the loop from enumerating
				// the dictionary after it has changed.
				_commandBans.Remove(ban.Key);
				return false;
			}

			return false;
		}

		public bool HasCommand(string command)
		{
			return _commands.Contains(command);
		}

		public void Dispose()
		{
			if (_commandBans.Count > 0)
			{
				// Database errors are swallowed so that the clearing below still runs.
				try
				{
					using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabase().GetQueryReactor())
					{
						foreach (KeyValuePair<string, int> ban in _commandBans)
						{
							if ((int)QuantumEnvironment.GetUnixTimestamp() >= ban.Value)
							{
								continue;
							}

							dbClient.RunQuery("INSERT INTO `user_cmdbans` (`user_id`,`command`,`expiration`) VALUES ('" + _userId + "','" + EscapeString(ban.Key) + "','" + ban.Value + "')");
						}
					}
				}
				catch
				{
				}
			}

			_permissions.Clear();
			_commands.Clear();
			_commandBans.Clear();
			_permissions = null;
			_commands = null;
			_commandBans = null;
		}

		private static string EscapeString(string value)
		{
			if (value == null)
			{
				return string.Empty;
			}

			// Backslashes are doubled before quotes are escaped, so the backslash added for a
			// quote is not doubled again.
			return value.Replace("\\", "\\\\").Replace("'", "\\'");
		}
	}
}
