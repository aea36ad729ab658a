/*
 * Pairs a Fleck WebSocket connection with a Session value and a changeable integer Id.
 */
using Fleck;
using KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM;

namespace Quantum.HabboHotel.WebSockets
{
    public class WebSocketClient
    {
        public readonly IWebSocketConnection Connection;
        public readonly JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN Session;
        public int Id;
    }
}
