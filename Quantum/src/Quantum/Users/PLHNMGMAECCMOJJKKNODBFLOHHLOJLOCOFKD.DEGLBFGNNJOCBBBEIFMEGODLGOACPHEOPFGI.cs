/*
 * Handles the teardown of a connected Habbo and supplies small static helpers that cast loosely
 * typed arguments and forward them to game, settings, database, stats and conversion calls.
 * OnDisconnect runs the shutdown in a fixed order: it leaves the room queue or the current room,
 * unregisters the user and its connection, tells friends the user is offline, and logs the
 * disconnect. It then saves the user once to the database and ends with Destroy, which releases
 * the per-user components. The helpers take and return object, so callers cast results back
 * themselves; a wrong argument type fails with InvalidCastException at the cast.
 */
using System;
using System.Collections;
using System.Data;
using Quantum.Database;
using Quantum.Friends;
using Quantum.Moderation;
using Quantum.Network;
using Quantum.Ranks;
using Quantum.Rooms;
namespace Quantum.Users
{
	public partial class Habbo
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnDisconnect()
		{
			// Once _disconnected is set, a later call returns here before doing any work, so the
			// teardown steps below are not repeated for the same instance.
			if (_disconnected)
			{
				return;
			}
			_disconnected = true;
			// Any failure while stopping the session timer is swallowed, so it cannot stop the
			// rest of the teardown.
			try
			{
				if (_sessionTimer != null)
				{
					StopSessionTimer(_sessionTimer);
				}
			}
			catch
			{
			}
			// A queued user is only taken out of the queue; removal from a room happens only in
			// the else branch, when no queued room id above zero exists.
			if (GetQueuedRoomId() > 0)
			{
				LeaveQueue(false);
			}
			else
			{
				Room room = GetCurrentRoom();
				if (room != null)
				{
					room.GetRoomUserManager().RemoveUser(GetClient(), false, false);
				}
			}
			UnregisterHabbo(GetHabboManager(GetCurrentGame()), this);
			ResetState();
			FriendList friendList;
			// Friends are notified only when a friend list can be obtained; otherwise this step is
			// skipped and the disconnect goes on.
			if (TryGetFriendList(out friendList))
			{
				NotifyFriendsOffline(friendList, GetClient());
			}
			SetOnlineStatus(0);
			try
			{
				if (GetClient() != null)
				{
					UnregisterConnection(GetClientManager(QuantumEnvironment.GetGame()), GetConnectionId(GetClient()));
				}
			}
			catch
			{
			}
			// If the rank lookup fails, the disconnect is still logged, with an empty rank name.
			string rankName = string.Empty;
			Rank rank;
			if (QuantumEnvironment.GetGame().GetRankManager().TryGetRank(GetRankId(), out rank))
			{
				rankName = rank.GetName();
			}
			((ConnectionLog)GetConnectionLog(GetCurrentGame())).LogDisconnect(GetId(), (string)NormalizeName(GetUsername()), rankName);
			// This check has to come before Destroy, which sets _permissions to null.
			if (_permissions.HasRight("mod_tickets"))
			{
				((ModerationManager)GetModerationManager(GetCurrentGame())).RemoveModerator(GetId());
			}
			// _saved is set before the query runs, so a save that throws is logged once and not
			// tried again by a later pass through this block.
			if (!_saved)
			{
				_saved = true;
				// The last-online time is set before BuildSaveQuery runs, so anything that reads
				// it while the query is built sees the new value.
				SetLastOnline(CurrentTimestamp());
				// The using block disposes the reactor on both the success path and the exception
				// path.
				using (IQueryReactor dbClient = (IQueryReactor)GetQueryReactor(QuantumEnvironment.GetDatabaseManager()))
				{
					try
					{
						((IQueryAdapter)dbClient).RunQuery(BuildSaveQuery());
						// The mystery tracker is saved only when that setting is enabled, and the
						// ?. skips the save when no tracker is present.
						if (IsSettingEnabled(GetSettingsManagerInstance(), "mysterytracker_enabled"))
						{
							GetMysteryTracker()?.Save();
						}
					}
					catch (Exception ex)
					{
						Log.Error(ConcatAll(new object[] { "Error while saving Habbo #", GetId(), " e: ", DescribeException(ex) }));
					}
				}
			}
			// Destroy runs last because the steps above still read the username, the permissions
			// and the client.
			Destroy();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Destroy()
		{
			// Each component is stopped, flushed or destroyed before its field is cleared. The ?.
			// calls let these lines run when a field is already null, for example on a second call
			// to Destroy.
			_activityTracker?.Stop();
			var pendingItems = GetPendingItems();
			if (pendingItems != null)
			{
				ClearItems(pendingItems);
			}
			// The chat logger is flushed while the username can still be read, before the fields
			// below are cleared.
			_chatLogger?.Flush(GetUsername());
			_badgeComponent?.Destroy();
			_inventoryComponent?.Destroy();
			_permissions?.Destroy();
			_effectsComponent?.Destroy();
			_chatLogger = null;
			_activityTracker = null;
			_badgeComponent = null;
			_inventoryComponent = null;
			_permissions = null;
			_effectsComponent = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Habbo()
		{
			// InitializeStatics runs before Log is assigned, so Log is still null during that
			// call.
			InitializeStatics();
			Log = (log4net.ILog)CreateLogger("Quantum.Users.Habbo");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurrentGame()
		{
			// The game is returned as object, and callers cast it back to the type they need.
			return QuantumEnvironment.GetGame();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LookupSetting(object settings, object key)
		{
			return ((Quantum.Core.SettingsManager)settings).GetValue((string)key);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SplitText(object text, object separators)
		{
			// Empty entries are kept: splitting "a,,b" on ',' gives "a", "", "b".
			return ((string)text).Split((char[])separators);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Quantum.Utilities.UserState ToUserState(int value)
		{
			return Quantum.Utilities.StateConverter.FromNumber(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double CurrentTimestamp()
		{
			return QuantumEnvironment.GetUnixTimestamp();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime CurrentTime()
		{
			return DateTime.Now;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQueryText(object adapter, object query)
		{
			((IQueryAdapter)adapter).SetQuery((string)query);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddQueryParameter(object adapter, object name, object value)
		{
			((IQueryAdapter)adapter).AddParameter((string)name, value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FetchRow(object adapter)
		{
			return ((IQueryAdapter)adapter).GetRow();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadColumn(object row, object column)
		{
			// Reading a column name that is not in the row throws ArgumentException, and a
			// database null comes back as DBNull.Value.
			return ((DataRow)row)[(string)column];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ToDoubleValue(object value)
		{
			return Convert.ToDouble(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ToIntValue(object value)
		{
			// Convert.ToInt32(object) turns null into 0, throws InvalidCastException for DBNull,
			// and throws OverflowException for values outside the int range.
			return Convert.ToInt32(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		/// <summary>
		/// This reader and the other HabboStats readers and writers below only cast the stats
		/// argument and forward a single getter or setter call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadDailyRespectPoints(object stats)
		{
			return ((HabboStats)stats).GetDailyRespectPoints();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadCaption(object entry)
		{
			return ((Quantum.Navigator.NavigatorEntry)entry).GetCaption();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CollectionContains(object collection, int id)
		{
			return ((Quantum.Inventory.ItemCollection)collection).Contains(id);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteDailyRespectPoints(object stats, int value)
		{
			((HabboStats)stats).SetDailyRespectPoints(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool InitAchievements(object component)
		{
			return ((Quantum.Achievements.AchievementComponent)component).Init();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool InitBadges(object component, object habbo)
		{
			return ((Quantum.Users.Badges.BadgeComponent)component).Init((Habbo)habbo);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSettingsManagerInstance()
		{
			return QuantumEnvironment.GetSettingsManager();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ProcessText(object processor, object text)
		{
			return ((Quantum.Text.TextProcessor)processor).Process((string)text);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatSingle(object format, object argument)
		{
			// If the format names an index above {0}, for example "{1}", string.Format throws
			// FormatException, because only one argument is passed.
			return string.Format((string)format, argument);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsClientConnected(object client)
		{
			return ((GameClient)client).IsConnected();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// Null strings count as empty in string.Concat, so passing null and "x" gives "x".
			return string.Concat((string)first, (string)second);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SendToClient(object client, object message)
		{
			((GameClient)client).SendMessage((Quantum.Messages.OutgoingMessage)message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object enumerator)
		{
			// Callers check the result before they read Current, because Current is not defined
			// after MoveNext returns false.
			return ((IEnumerator)enumerator).MoveNext();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int RoundToInt(double value)
		{
			// Convert.ToInt32(double) rounds to the nearest integer and breaks ties toward the
			// even number, so 2.5 gives 2 and 3.5 gives 4. A value outside the int range throws
			// OverflowException.
			return Convert.ToInt32(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetServerStateOf(bool value)
		{
			return QuantumEnvironment.GetServerState(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int FromUserState(Quantum.Utilities.UserState state)
		{
			return Quantum.Utilities.StateConverter.ToNumber(state);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadDailyPetRespectPoints(object stats)
		{
			return ((HabboStats)stats).GetDailyPetRespectPoints();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ReadOnlineTime(object stats)
		{
			return ((HabboStats)stats).GetOnlineTime();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadRespect(object stats)
		{
			return ((HabboStats)stats).Respect;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadAchievementScore(object stats)
		{
			return ((HabboStats)stats).GetAchievementScore();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadFavouriteGroupId(object stats)
		{
			return ((HabboStats)stats).GetFavouriteGroupId();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadRespectsTimestamp(object stats)
		{
			return ((HabboStats)stats).GetRespectsTimestamp();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadQuestId(object stats)
		{
			return ((HabboStats)stats).GetQuestId();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadQuestProgress(object stats)
		{
			return ((HabboStats)stats).GetQuestProgress();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadDailyHugPoints(object stats)
		{
			return ((HabboStats)stats).GetDailyHugPoints();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadDailyGiftPoints(object stats)
		{
			return ((HabboStats)stats).GetDailyGiftPoints();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadTimeMuted(object stats)
		{
			return ((HabboStats)stats).GetTimeMuted();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ReadDailyVotes(object stats)
		{
			return ((HabboStats)stats).GetDailyVotes();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second)
		{
			// Each argument is turned into text with ToString, and a null argument adds nothing,
			// so passing 5 and null gives "5".
			return string.Concat(first, second);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatMany(object format, object arguments)
		{
			// The arguments must be an object[]; its elements fill {0}, {1} and so on in order.
			return string.Format((string)format, (object[])arguments);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetClientConnection(object client)
		{
			return ((GameClient)client).GetConnection();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double ToDoubleNumber(double value)
		{
			return Convert.ToDouble(value);
		}
	}

}
