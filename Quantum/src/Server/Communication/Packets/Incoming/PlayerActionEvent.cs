using Fleck;
using System;
using System.Runtime.CompilerServices;
using Match = FNKCCEHINENOPLIFDIOCBEAFDMHAAEGLBKEL.EDNOJLJEIBHEENKDNEDNLLPOLCPEEOHKHPJA;
using Quantum.Runtime;

namespace Server.Communication.Packets.Incoming
{
    internal partial class PlayerActionEvent : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        /// <summary>
        /// Indexed by the numeric action id the client sends, so the order of these names is part
        /// of the wire protocol.
        /// </summary>
        private static readonly string[] ActionNames;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(GameClient session, string message, IWebSocketConnection socket)
        {
            // The first field is the action id; the remaining fields are forwarded unchanged to
            // the match.
            string[] parts = message.Split(new char[] { Convert.ToChar(5) });

            int actionId;
            if (!int.TryParse(parts[0], out actionId))
            {
                return;
            }

            try
            {
                // A negative or too-large id throws here and the message is dropped silently.
                parts[0] = ActionNames[actionId];
            }
            catch
            {
                return;
            }

            Match match;
            if (!session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().NCKINFOKLLLLIEAEENCEPCACMBJGPHFJGPOP(out match))
            {
                return;
            }

            // The numeric id is replaced by its name before the match sees the action, e.g. "1"
            // followed by arguments becomes "UA_KILL_PLAYER" with the same arguments.
            match.LOKOAAILBFPJJJBJPLLDHDGFPJJABOOAHOHH(session, string.Join(Convert.ToChar(5).ToString(), parts));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlayerActionEvent()
        {
            RuntimeGuard.Initialize();
            AENHFKOMDOELCJJKFJCDPBLMPIFDPLMEIOHL(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PlayerActionEvent()
        {
            RuntimeGuard.Initialize();
            ActionNames = new string[] { "UA_REPORT_DEAD_PLAYER", "UA_KILL_PLAYER", "UA_USE_OBJECT", "UA_ENTER_VENT", "DE_VOTE_PLAYER", "VUI_WARPTO", "CLIENT_PROGRESS" };
        }
    }
}
