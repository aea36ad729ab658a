/*
 * Handles a chat command that tells connected users about an event in the current room, using two
 * whisper packets. The first names the room with the trimmed value of
 * room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH, and the second carries a link built from room.RoomId.
 * It walks the clients returned by the client manager's HNMJALFGMBIMGEMHCFLPIBLABKCKMEAEJCAN. It
 * sends both packets to each client whose user is loaded, allows alerts, is not ignoring events
 * and has an alert mute time of zero or less.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Quantum.Commands;
using Quantum.Runtime;
using Game = EEEJHKAGNAMDLFHLHECFEHHGFGICGILIAIEO.Game;
using GameClientManager = KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.INJDFLAEFOFINPEJOGEKDJAHEDJFEKFFJEFO;
using Habbo = PLHNMGMAECCMOJJKKNODBFLOHHLOJLOCOFKD.DEGLBFGNNJOCBBBEIFMEGODLGOACPHEOPFGI;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using ServerEnvironment = Quantum.QuantumEnvironment;
using WhisperComposer = NDFGBLPMEEBGAKCPAKCENFKEJKCFALIPLHPH.LCDIHNMELMACBINKIHHBKILGAILFFJBCCJAH;

namespace Commands.Administrator
{
	internal class RoomEventAlertCommand : IChatCommand
	{
		public string PermissionRequired
		{
			get { return "command_event_alert"; }
		}

		public string Parameters
		{
			get { return ""; }
		}

		public string Description
		{
			get { return "Alertar al hotel de un evento de sala."; }
		}

		/// <summary>
		/// This command reads no parameters and changes no event manager state; it only sends
		/// packets.
		/// </summary>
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

			// Both packets are built once before the loop, and the same instances go to every
			// recipient.
			WhisperComposer message = new WhisperComposer(-1, (string)Format((object)"¡Hay un nuevo evento de sala! Se trata de <b>{0}</b>", Trim((object)room.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH)), 0, 33);
			// The link uses the room argument's id, so room 42 gives href event:navigator/goto/42.
			WhisperComposer link = new WhisperComposer(-1, string.Concat((object)"<a href='event:navigator/goto/", (object)room.RoomId, (object)"'><b>¡Haz clic aquí para ir a la sala!</b></a>"), 0, 33);

			IEnumerator<GameClient> enumerator = ((GameClientManager)GetClientManager((object)ServerEnvironment.GetGame())).HNMJALFGMBIMGEMHCFLPIBLABKCKMEAEJCAN().GetEnumerator();
			try
			{
				while (MoveNext((object)enumerator))
				{
					GameClient client = enumerator.Current;
					if (client.GetHabbo() == null)
					{
						continue;
					}

					// Each check fetches the user again through the helper, and any failing check
					// skips that client.
					if (!((Habbo)GetHabbo((object)client)).AllowsAlerts())
					{
						continue;
					}

					if (((Habbo)GetHabbo((object)client)).IsIgnoringEvents())
					{
						continue;
					}

					if (((Habbo)GetHabbo((object)client)).GetAlertMuteTime() > 0)
					{
						continue;
					}

					// The text whisper is sent first and the link second, for each recipient.
					client.SendPacket(message);
					SendPacket((object)client, (object)link);
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
		}

		/// <summary>
		/// Construction only runs RuntimeGuard.Initialize, through InitializeRuntime.
		/// </summary>
		public RoomEventAlertCommand()
		{
			InitializeRuntime();
		}

		/// <summary>
		/// The helpers take and return object and cast inside, so an argument of the wrong type
		/// throws InvalidCastException.
		/// </summary>
		internal static object Trim(object value)
		{
			return ((string)value).Trim();
		}

		internal static object Format(object format, object argument)
		{
			return string.Format((string)format, argument);
		}

		internal static object GetClientManager(object game)
		{
			return ((Game)game).GetClientManager();
		}

		internal static object GetHabbo(object client)
		{
			return ((GameClient)client).GetHabbo();
		}

		internal static void SendPacket(object client, object packet)
		{
			((GameClient)client).SendPacket((ServerPacket)packet);
		}

		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static void InitializeRuntime()
		{
			RuntimeGuard.Initialize();
		}
	}
}
