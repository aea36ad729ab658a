/*
 * Forwards a typing indicator inside a guide session. The handler reads one boolean and looks up
 * the session by the sender's id through GetModule32(). It then sends
 * GuideSessionPartnerIsTypingComposer with that boolean to the client that the session's
 * APIHLIOPNGAMNHMDJCEPADPOENPHOAHKFBHF returns for the sender's id.
 */
using log4net;
using MySql.Data.MySqlClient;
using Quantum.Core;
using Quantum.Communication.Packets;
using Quantum.Communication.Packets.Incoming;
using Quantum.Communication.Packets.Outgoing.Help.Helpers;
using GuideSession = JLPDCNBOMDLNJMDJBLILLALKPMPEKOOKEFEA.DFFFKJCCGKHFPMGMGCMDPIFHFIBOHICDFFDI;


namespace Quantum.Communication.Packets.Incoming.Help.Helpers
{
	internal partial class GuideSessionIsTypingEvent : IPacketEvent
	{
		public void Parse(GameClient session, ClientPacket packet)
		{
			bool isTyping = packet.PopBoolean();
			GuideSession guideSession = QuantumEnvironment.GetGame().GetModule32().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
			// When the sender has no session, the packet is dropped without a reply. The boolean
			// has already been read by then.
			if (guideSession == null)
			{
				return;
			}
			// Only the client returned for the sender's id gets the typing state, and the sender
			// gets no echo of it.
			guideSession.APIHLIOPNGAMNHMDJCEPADPOENPHOAHKFBHF(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()).SendPacket(new GuideSessionPartnerIsTypingComposer(isTyping));
		}

		public GuideSessionIsTypingEvent()
		{
			EnsureRuntime();
			Initialize(this);
		}

		internal static void EnsureRuntime()
		{
			Quantum.Runtime.RuntimeGuard.Initialize();
		}

		/// <summary>
		/// The per-instance hook the constructor calls; the handler holds no state, so it needs
		/// nothing from it.
		/// </summary>
		internal static void Initialize(object instance)
		{
		}
	}
}
