/*
 * Declares a handler that receives a text message together with its session and Fleck WebSocket
 * connection.
 */
using Fleck;

namespace Quantum.WebSockets
{
	public interface IWebSocketMessageHandler
	{
		void Handle(KMNABDDPDNCCFCICNNAFLOIBGFNNGLPKCCKM.JCGGBLMADFKMEPBIELOGOOHIDIPODJKHENHN session, string message, IWebSocketConnection socket);
	}
}
