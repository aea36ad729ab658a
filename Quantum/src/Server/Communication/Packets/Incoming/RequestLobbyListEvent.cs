using System;
using System.Collections.Generic;
using System.Linq;
using Fleck;
using Server.Clients;
using Server.Communication;
using Server.Lobbies;
using Server.Maps;
using Server.Utilities;

namespace Server.Communication.Packets.Incoming
{
    internal partial class RequestLobbyListEvent : IPacketEvent
    {
        /// <summary>
        /// Replies with the requested map name, the lobby count, then each serialized lobby, all
        /// separated by character 5; an unknown map or an unconnected socket gets no reply at all.
        /// </summary>
        public void Parse(GameClient session, string message, IWebSocketConnection socket)
        {
            if (!ServerEnvironment.GetGame().GetConnectionManager().IsConnected(socket))
            {
                return;
            }

            GameMap map = ServerEnvironment.GetGame().GetMapManager().GetMap(message);
            if (map == null)
            {
                return;
            }

            // The map's own name is parsed back into a map type, so the lobby lookup depends on
            // GetName matching what MapTypeHelper.Parse accepts.
            List<Lobby> lobbies = ServerEnvironment.GetGame().GetLobbyManager().GetLobbies(MapTypeHelper.Parse(map.GetName()));
            session.SendMessage(string.Concat("69|", map.GetName(), Convert.ToChar(5).ToString(), lobbies.Count, Convert.ToChar(5).ToString(), string.Join(Convert.ToChar(5).ToString(), lobbies.Select(lobby => lobby.Serialize()))));
        }

        public RequestLobbyListEvent()
        {
            RuntimeGuard.Initialize();
            sb(this);
        }
    }
}
