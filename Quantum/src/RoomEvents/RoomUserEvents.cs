/*
 * Handles room user events and holds static helpers that cast Object arguments to room, user,
 * item, client, habbo and game types and forward one call each. Of the three event methods, only
 * OnUserLeave has a body. It resets the user's status, then handles the interacting and linked
 * item ids in turn. For each nonzero id it looks the item up through the room's item manager,
 * refreshes the item's state if it is found, and clears the id. The constructor runs the loader's
 * initialization before passing the new instance to ejt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace RoomEvents
{
	public partial class RoomUserEvents : RoomUserEventsBase
	{
		/// <summary>
		/// Does nothing on entry; neither the session nor the user is read.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnUserEnter(Clients.GameClient session, RoomUsers.RoomUser user)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnUserLeave(Clients.GameClient session, RoomUsers.RoomUser user)
		{
			// Runs before any item handling, so the status is reset even when the user holds no
			// item ids.
			user.CurrentStatus = "0";

			// Zero means no item. A nonzero id is cleared after the lookup whether or not the item
			// was found, so an id whose item is gone does not stay set.
			if (user.InteractingItemId != 0)
			{
				// Reaches the item manager directly from the room, while the linked-item branch
				// goes through GetRoomItemManager; both call Room.GetItemManager.
				Rooms.RoomItem interactingItem = (Rooms.RoomItem)GetItemById(user.GetRoom().GetItemManager(), user.InteractingItemId);
				// A null result skips only the state update; the id is still reset below.
				if (interactingItem != null)
				{
					UpdateItemState(interactingItem);
				}
				user.InteractingItemId = 0;
			}

			// Independent of the interacting-item branch, so a user with both ids set causes two
			// state updates.
			if (user.LinkedItemId != 0)
			{
				Rooms.RoomItem linkedItem = (Rooms.RoomItem)GetItemById(GetRoomItemManager(user.GetRoom()), user.LinkedItemId);
				if (linkedItem != null)
				{
					UpdateItemState(linkedItem);
				}
				user.LinkedItemId = 0;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnUserWalk(RoomUsers.RoomUser user)
		{
		}

		/// <summary>
		/// Converts each integer with Convert.ToChar and appends it; for 72, 105 the result is
		/// "Hi". An empty sequence returns an empty string, and a value outside 0 to 65535 makes
		/// Convert.ToChar throw OverflowException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public String CharCodesToString(IEnumerable<Int32> charCodes)
		{
			String result = String.Empty;
			foreach (Int32 charCode in charCodes)
			{
				result += Convert.ToChar(charCode).ToString();
			}
			return result;
		}

		/// <summary>
		/// Loader initialization runs first; ejt then receives the instance from inside the
		/// constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RoomUserEvents()
		{
			Startup.Loader.EnsureInitialized();
			ejt(this);
		}

		/// <summary>
		/// Each helper casts its Object arguments to a concrete type, so an argument of another
		/// type throws InvalidCastException, and calling a member on a null object throws
		/// NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetItemById(Object itemManager, Int32 itemId)
		{
			return ((Rooms.RoomItemManager)itemManager).GetItem(itemId);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void UpdateItemState(Object item)
		{
			((Rooms.RoomItem)item).UpdateState();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetRoomItemManager(Object room)
		{
			return ((Rooms.Room)room).GetItemManager();
		}

		/// <summary>
		/// These two return fixed constants and read no state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Boolean ReturnsTrue()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Boolean ReturnsFalse()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetUserRoom(Object user)
		{
			return ((RoomUsers.RoomUser)user).GetRoom();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetClientHabbo(Object client)
		{
			return ((Clients.GameClient)client).GetHabbo();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Boolean IsItemWalkable(Object item)
		{
			return ((Rooms.RoomItem)item).IsWalkable();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Point GetUserCoordinate(Object user)
		{
			return ((RoomUsers.RoomUser)user).GetCoordinate();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Point GetItemCoordinate(Object item)
		{
			return ((Rooms.RoomItem)item).GetCoordinate();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Boolean IsHabboInRoom(Object habbo)
		{
			return ((Users.Habbo)habbo).InRoom();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int32 GetHabboId(Object habbo)
		{
			return ((Users.Habbo)habbo).GetId();
		}

		/// <summary>
		/// The update flag is passed through to SetRotation unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUserRotation(Object user, Int32 rotation, Boolean update)
		{
			((RoomUsers.RoomUser)user).SetRotation(rotation, update);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetItemBase(Object item)
		{
			return ((Rooms.RoomItem)item).GetBaseItem();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Int32 GetHabboRoomId(Object habbo)
		{
			return ((Users.Habbo)habbo).GetCurrentRoomId();
		}

		/// <summary>
		/// Fills the array from the data behind the field handle; the cast throws if the object is
		/// not an Array.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeArray(Object array, System.RuntimeFieldHandle fieldHandle)
		{
			RuntimeHelpers.InitializeArray((Array)array, fieldHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetHabboClient(Object habbo)
		{
			return ((Users.Habbo)habbo).GetClient();
		}

		/// <summary>
		/// The rights manager is the receiver, and the habbo is cast and passed as the argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Boolean HasRights(Object rightsManager, Object habbo)
		{
			return ((Permissions.RightsManager)rightsManager).HasRights((Users.Habbo)habbo);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetRoomManager(Object game)
		{
			return ((Core.Game)game).GetRoomManager();
		}

		/// <summary>
		/// Takes no argument, so its result can be passed to GetRoomManager.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Object GetGame()
		{
			return Core.Environment.GetGame();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SendPacketToClient(Object client, Object packet)
		{
			((Clients.GameClient)client).SendPacket((Messages.ServerPacket)packet);
		}

		/// <summary>
		/// Point is a struct, so the caller gets a copy; changing it does not affect the user.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Point GetUserSquareInFront(Object user)
		{
			return ((RoomUsers.RoomUser)user).GetSquareInFront();
		}
	}
}
