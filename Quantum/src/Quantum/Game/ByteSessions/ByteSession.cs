using Quantum.Core.Communication.InitialPackets;
using Quantum.Core.Encryption;
using QuantumCore.API.Core.Models;
using QuantumCore.API.Game;
using System;
using System.Collections.Concurrent;
using Quantum.Core.Utilities;
using QuantumCore.API.Game.Types.Players;

namespace Quantum.Game.ByteSessions
{
    /// <summary>
    /// This class is responsible for parsing incoming data and providing ease-of-use identifers, such as
    /// is the player logged in; and provide information to the parser that's constant across the connection;
    /// such as protocol chipher and dictionaries to chipher it with.
    /// </summary>
    internal class ByteSession : IByteSession
    {
        public IPlayer Player { get; set; } = null;

        public UOHexChipher Cipher { get; set; } = null;

        public SessionType SessionType
        {
            get { return SessionType.Byte; }
        }

        public ConcurrentDictionary<int, UOHexChipher> PacketTemplates { get; set; }

        public string Identifer { get; set; }
        
        /// <summary>Should this particular byte action be dropped or not.</summary>
        public bool Drop { get; set; }

        public bool LoggedInState
        {
            get { return false; }
        }

        public bool LoggedOutState
        {
            get { return false; }
        }

        public string Password { get; set; }

        public void HandleDrop(IByteSession sender)
        {
            // Disconnects the sender passed in, which may be a different session than this one,
            // and then marks this session as dropped.
            sender.Disconnect();
            Drop = true;
        }
        
        public bool Disconnect(params object[] Params)
        {
            // With no linked player there is no session to update, so nothing happens.
            if (Player == null) return false;

            ((Player)Player).SetSessionReady(false);
            // Always returns false, both when no player is linked and after the player's session
            // is marked not ready, so callers cannot tell from the result whether anything
            // changed.
            return false;
        }
    }
}
