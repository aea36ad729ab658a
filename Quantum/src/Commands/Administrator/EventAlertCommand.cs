/*
 * Handles a chat command that announces an event to all connected users. After checking the
 * session, the room, that a description was given and that the room is open, it stores the
 * caller's current room as the event room and clears the event's ended flag. It then builds one
 * room notification with the caller's name and the description, and sends it to each client whose
 * user is loaded, allows alerts, is not ignoring events and has no positive alert mute time. The
 * static helpers take object arguments and cast them to the concrete game types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Clients;
using Commands;
using Core;
using Events;
using Games;
using Packets.Notifications;
using Protection;
using Rooms;
using Users;

namespace Commands.Administrator
{
	internal partial class EventAlertCommand : IChatCommand
	{
		public string PermissionRequired
		{
			get { return "command_event_alert"; }
		}

		public string Parameters
		{
			get { return "%mensaje%"; }
		}

		public string Description
		{
			get { return "Alertar al hotel de un evento."; }
		}

		public void Execute(GameClient session, Room room, string[] parameters)
		{
			if (session == null)
			{
				return;
			}

			if (room == null)
			{
				return;
			}

			// Index 0 holds the command word, so a length of 1 means no description text follows
			// it.
			if (parameters.Length == 1)
			{
				session.SendWhisper("Por favor, describe el evento.", 1);
				return;
			}

			if (room.GetAccess() != RoomAccess.Open)
			{
				session.SendWhisper("La sala no está abierta. (genius)", 1);
				return;
			}

			// A capacity of 10 or less only warns the caller; execution goes on and the alert is
			// still sent.
			if (room.UsersMax <= 10)
			{
				session.SendWhisper("Info: La sala tiene muy poca capacidad de personas", 1);
			}

			// Joins the words from index 1 onward into the description shown inside the
			// notification.
			string message = CommandManager.MergeParams(parameters, 1);

			((EventManager)GetEventManager(GetGame())).EventRoomId = GetCurrentRoomId((object)session.GetHabbo());
			((EventManager)GetEventManager((object)ServerEnvironment.GetGame())).EventEnded = false;

			// The event room id and the link both come from the caller's current room, not from
			// the room argument. For current room 42, the link is event:navigator/goto/42.
			RoomNotificationComposer notification = new RoomNotificationComposer("Hay un nuevo evento en la sala...", string.Concat(new string[] { "¡Hay un nuevo evento en este momento!<br><br><b><font color =\"#600FCF\">", (string)GetUsername(GetHabbo((object)session)), "</font> </b>ha abierto un nuevo evento.<br>¡Asiste a él para ganar placas, premios y conocer nuev@s amig@s! ¿QUÉ ESPERAS? Haz clic en <b><br> Ir al evento</b>.<br><br><i>¿De qué trata el evento?</i><br><br><b><font color =\"#0872fb\">", message, "</font></b><br><br><i>¡Te esperamos!</i></b>" }), "event_image", "Ir al evento", string.Concat((object)"event:navigator/goto/", (object)GetCurrentRoomId((object)session.GetHabbo())));

			// The enumerator is taken by hand and disposed in finally, which is what a foreach
			// would do.
			IEnumerator<GameClient> enumerator = ((Game)GetGame()).GetClientManager().GetClients().GetEnumerator();
			try
			{
				while (MoveNext((object)enumerator))
				{
					GameClient client = enumerator.Current;
					if (client.GetHabbo() == null)
					{
						continue;
					}

					if (!client.GetHabbo().AllowsAlerts() || IsIgnoringEvents((object)client.GetHabbo()))
					{
						continue;
					}

					// Only a mute time of zero or less lets the packet through. The same
					// notification instance goes to every recipient.
					if (GetAlertMuteTime((object)client.GetHabbo()) <= 0)
					{
						client.SendPacket(notification);
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					DisposeEnumerator((object)enumerator);
				}
			}
		}

		/// <summary>
		/// Each construction runs RuntimeGuard.Initialize before InitializeCommand.
		/// </summary>
		public EventAlertCommand()
		{
			RuntimeGuard.Initialize();
			InitializeCommand((object)this);
		}

		/// <summary>
		/// These helpers cast their object arguments, so an argument of the wrong type throws
		/// InvalidCastException.
		/// </summary>
		internal static object GetGame()
		{
			return ServerEnvironment.GetGame();
		}

		internal static object GetEventManager(object game)
		{
			return ((Game)game).GetEventManager();
		}

		internal static int GetCurrentRoomId(object habbo)
		{
			return ((Habbo)habbo).GetCurrentRoomId();
		}

		internal static object GetHabbo(object client)
		{
			return ((GameClient)client).GetHabbo();
		}

		internal static object GetUsername(object habbo)
		{
			return ((Habbo)habbo).GetUsername();
		}

		internal static bool IsIgnoringEvents(object habbo)
		{
			return ((Habbo)habbo).IsIgnoringEvents();
		}

		internal static int GetAlertMuteTime(object habbo)
		{
			return ((Habbo)habbo).GetAlertMuteTime();
		}

		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static void DisposeEnumerator(object enumerator)
		{
			((IDisposable)enumerator).Dispose();
		}
	}
}
