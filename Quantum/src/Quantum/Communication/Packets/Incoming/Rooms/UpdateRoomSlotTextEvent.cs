/*
 * Handles a client request to change a room slot's text. It resolves the sender's current room and
 * requires CheckRights to pass. It then reads a slot id and a string, formats the string through
 * the room's slot manager, saves the slot and sends the update to the room. Each static helper
 * casts its object arguments and forwards one call, and Parse does its work through them.
 */
using System.Runtime.CompilerServices;
using Quantum.Communication.Packets.Outgoing.Rooms;
using Quantum.Core;
using Quantum.HabboHotel.Rooms;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using RoomManager = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM;
using Quantum.HabboHotel.Rooms.Slots;

namespace Quantum.Communication.Packets.Incoming.Rooms
{
    using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
	internal partial class UpdateRoomSlotTextEvent : IPacketEvent
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Parse(GameClient session, ClientPacket packet)
		{
			Room room = null;
			int slotId;
			string text;

			// The room is looked up by the Habbo's current room id; when
			// FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA returns false the packet is dropped without a
			// reply.
			if (!((RoomManager)GetRoomManager(GetGame())).FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(GetCurrentRoomId(session.GetHabbo()), out room))
			{
				return;
			}

			if (!CheckRights(room, session))
			{
				return;
			}

			// Packets with fewer than 5 bytes left are dropped before any field is read.
			if (packet.RemainingLength() < 5)
			{
				return;
			}

			slotId = PopInt(packet);
			text = packet.PopString();

			// The slot id comes straight from the client; an id with no slot gives null and
			// nothing changes.
			RoomSlot slot = room.GetSlotManager().GetSlot(slotId);
			if (slot == null)
			{
				return;
			}

			// Formatting happens before the assignment, so if FormatText throws, the slot's Text
			// stays as it was and the slot is neither saved nor sent.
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
			// The update is sent only after SaveSlot has run.
			room.SendMessage(new RoomSlotUpdateComposer(slot, room), false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UpdateRoomSlotTextEvent()
		{
			// The runtime guard must come before InitializeFields.
			Quantum.Runtime.RuntimeGuard.Initialize();
			InitializeFields(this);
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state, so it needs
		/// nothing from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeFields(object instance)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGame()
		{
			return QuantumEnvironment.GetGame();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomManager(object game)
		{
			return ((EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game)game).GetRoomManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCurrentRoomId(object habbo)
		{
			return ((Habbo)habbo).BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckRights(object room, object session)
		{
			return ((Room)room).NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ((GameClient)session);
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
