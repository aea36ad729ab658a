/*
 * Handles a chat line in a guide session. The handler reads the text and finds the session by the
 * sender's id. It sends a GuideSessionMessageComposer tagged with that id to both the sender and
 * the client returned by APIHLIOPNGAMNHMDJCEPADPOENPHOAHKFBHF. It then appends the pair (sender
 * id, text) to the collection from CECADPPNGJCPCEEEBGJCNKPJCLMCAHCJGJML(). Without a session
 * nothing is sent or stored.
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
	internal partial class GuideSessionMessageEvent : IPacketEvent
	{
		public void Parse(GameClient session, ClientPacket packet)
		{
            string message = packet.PopString();

            GuideSession guideSession = QuantumEnvironment.GetGame().GetModule32().GEJGDJPJOJANIPCIPKCGFJHCMHCGNCEEAFHP(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId());
            // Returning here drops the message completely: there is no echo to the sender, no
            // relay and no record.
            if (guideSession == null)
            {
                return;
            }

            // The sender receives its own line back, built the same way as the relayed copy below,
            // so both clients get identical content.
            session.SendPacket(new GuideSessionMessageComposer(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), message));
            guideSession.APIHLIOPNGAMNHMDJCEPADPOENPHOAHKFBHF(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId()).SendPacket(new GuideSessionMessageComposer(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), message));
            // Recorded after both sends. Each entry pairs the author's id with the text, kept in
            // the order this handler adds them.
            guideSession.CECADPPNGJCPCEEEBGJCNKPJCLMCAHCJGJML().Add(System.Tuple.Create(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId(), message));
		}

		public GuideSessionMessageEvent()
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
