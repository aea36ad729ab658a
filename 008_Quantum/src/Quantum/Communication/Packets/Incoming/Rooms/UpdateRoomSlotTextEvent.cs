using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Outgoing.Rooms;
using Quantum.Core;
using Quantum.HabboHotel;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Rooms;
using Quantum.HabboHotel.Rooms.Slots;
using Quantum.HabboHotel.Users;

namespace Quantum.Communication.Packets.Incoming.Rooms
{
	internal partial class UpdateRoomSlotTextEvent : IPacketEvent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(GameClient session, ClientPacket packet)
		{
			Room room = null;
			int slotId;
			string text;

			// Checks run in order: room, then rights, then packet length. A user with no current
			// room or without rights is dropped before any of the packet is read.
			if (!((RoomManager)GetRoomManager(GetGame())).TryGetRoom(GetCurrentRoomId(session.GetHabbo()), out room))
			{
				return;
			}

			if (!CheckRights(room, session))
			{
				return;
			}

			// Fewer than 5 bytes left cannot hold the slot id and text, so short packets are
			// ignored rather than read past their end.
			if (packet.RemainingLength() < 5)
			{
				return;
			}

			slotId = PopInt(packet);
			text = packet.PopString();

			RoomSlot slot = room.GetSlotManager().GetSlot(slotId);
			// An unknown slot id is silently ignored.
			if (slot == null)
			{
				return;
			}

			// If FormatText throws, the handler returns before assigning, so the slot keeps its
			// old text and nothing is saved or broadcast.
			try
			{
				string formattedText = (string)FormatText(GetSlotManager(room), text);
				slot.Text = formattedText;
			}
			catch
			{
				return;
			}

			((RoomSlotManager)GetSlotManager(room)).SaveSlot(slot);
			// The slot is saved before the update is sent, so clients only see text that has been
			// stored.
			room.SendPacket(new RoomSlotUpdateComposer(slot, room.RoomData), false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UpdateRoomSlotTextEvent()
		{
			// ModuleInitializer.Run must come before InitializeFields.
			ModuleInitializer.Run();
			InitializeFields(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGame()
		{
			return QuantumEnvironment.GetGame();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomManager(object game)
		{
			return ((Game)game).GetRoomManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCurrentRoomId(object habbo)
		{
			return ((Habbo)habbo).CurrentRoomId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckRights(object room, object session)
		{
			return ((Room)room).CheckRights((GameClient)session);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int PopInt(object packet)
		{
			return ((ClientPacket)packet).PopInt();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSlotManager(object room)
		{
			return ((Room)room).GetSlotManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatText(object slotManager, object text)
		{
			return ((RoomSlotManager)slotManager).FormatText((string)text);
		}
	}
}
