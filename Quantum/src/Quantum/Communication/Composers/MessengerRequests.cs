/*
 * Builds the pending friend-request packet: the request count, then for each request the sender
 * id, name and look.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Social;
using Quantum.HabboHotel.Users;
using Quantum.Runtime;

namespace Quantum.Communication.Composers
{
    internal class MessengerRequests : OutgoingPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessengerRequests(ICollection<FriendRequest> requests)
            : base(OutgoingHeader.MessengerRequests)
        {
            RuntimeGuard.Initialize();
            // The count is written twice in a row, so three requests produce 3, 3 and then three
            // entries.
            WriteInteger(requests.Count);
            WriteInteger(requests.Count);
            foreach (FriendRequest request in requests)
            {
                WriteInteger(request.GetFromId());
                WriteString(request.GetUsername());

                // The cache manager is asked for the sender once per request, inside the loop,
                // using the same id that was just written.
                UserCache user =
                    QuantumEnvironment.GetGame()
                        .GetCacheManager()
                        .GenerateUser(request.GetFromId());

                // If no cached user comes back, an empty look string is sent, which keeps each
                // entry at exactly three fields.
                WriteString(user != null ? user.Look : "");
            }
        }
    }
}
