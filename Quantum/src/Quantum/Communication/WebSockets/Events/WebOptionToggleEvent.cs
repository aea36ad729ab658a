/*
 * Sets a per-user option from a websocket message once the socket passes the web socket manager's
 * check and the session has a logged-in Habbo. The value is true only for the exact string "1".
 * "0", "true", " 1", an empty string and null all set it to false, so any other message turns the
 * option off rather than being ignored.
 */
namespace Quantum.Communication.WebSockets.Events
{
    internal class WebOptionToggleEvent : Quantum.Communication.WebSockets.IWebEvent
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Execute(Quantum.HabboHotel.GameClients.GameClient session, string data, Fleck.IWebSocketConnection socket)
        {
            if (!IsValidConnection(((Quantum.HabboHotel.Game)GetGame()).GetWebSocketManager(), socket))
            {
                return;
            }

            // A session without a Habbo is dropped here, before the setter is called on that
            // Habbo.
            if (session.GetHabbo() == null)
            {
                return;
            }

            ((Quantum.HabboHotel.Users.Habbo)GetHabbo(session)).SetWebOptionEnabled(data == "1");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WebOptionToggleEvent()
        {
            Quantum.Core.RuntimeGuard.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGame()
        {
            return Quantum.QuantumEnvironment.GetGame();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsValidConnection(object manager, object socket)
        {
            // Both casts throw InvalidCastException if given other types; the manager passed in
            // comes from the game's GetWebSocketManager.
            return ((Quantum.Communication.WebSockets.WebSocketManager)manager).IsValidConnection((Fleck.IWebSocketConnection)socket);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHabbo(object session)
        {
            return ((Quantum.HabboHotel.GameClients.GameClient)session).GetHabbo();
        }
    }
}
