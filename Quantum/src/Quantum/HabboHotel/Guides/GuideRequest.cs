/*
 * Holds one help session between a requester and a guide: the guide's id, the request type, room
 * and message, an acceptance flag, a chat log of (user id, text) pairs and a timer. When the timer
 * fires, the game's guide manager is asked to handle a timeout for this request's guide id. Two
 * helpers take either party's id and return the other party, as a user id or as a connected
 * client.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using Quantum.HabboHotel.GameClients;
using Quantum.HabboHotel.Users;

namespace Quantum.HabboHotel.Guides
{
    /// <summary>
    /// A player's help request handled by a guide.
    /// </summary>
    public class GuideRequest
    {
        public int GuideId;

        public readonly Habbo Requester;

        public int Type;

        private List<Tuple<int, string>> _messages;

        public bool Accepted;

        private Timer _timer;

        public readonly int RoomId;

        public readonly string Message;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnTimerElapsed(object state)
        {
            // GuideId is passed, not the requester's id, so the manager handles the timeout by
            // guide.
            QuantumEnvironment.GetGame().GetGuideManager().HandleTimeout(GuideId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DisposeTimer()
        {
            _timer.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddMessage(int userId, string message)
        {
            // Entries keep the order they were added in, and Messages hands out this same list.
            _messages.Add(Tuple.Create(userId, message));
        }

        /// <summary>
        /// Returns the client of the other party of the request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GameClient GetOtherClient(int userId = -1)
        {
            // The argument only picks a side. The requester's id maps to GuideId, and any other
            // value, including the default -1, maps to the requester. With requester 7 and guide
            // 12, passing 7 gives 12, while passing 12 or -1 gives 7.
            userId = ((userId == Requester.Id) ? GuideId : Requester.Id);
            return QuantumEnvironment.GetGame().GetClientManager().GetClientByUserId(userId);
        }

        public List<Tuple<int, string>> Messages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _messages;
            }
        }

        /// <summary>
        /// Returns the user id of the other party of the request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetOtherUserId(int userId = -1)
        {
            // Same mapping as GetOtherClient, but the id is returned without a client lookup.
            if (userId != Requester.Id)
            {
                return Requester.Id;
            }
            return GuideId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryDisposeTimer()
        {
            // Unlike DisposeTimer, a null timer is allowed here and nothing happens.
            if (_timer != null)
            {
                _timer.Dispose();
            }
        }
    }
}
