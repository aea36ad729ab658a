/*
 * Builds the messenger search result packet as two counted sections, friends first and then other
 * users, each entry using the same nine-field layout.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Social;
using Quantum.Runtime;

namespace Quantum.Communication.Composers
{
    internal class SearchResultList : OutgoingPacket
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SearchResultList(List<SearchResult> friends,
            List<SearchResult> others)
            : base(OutgoingHeader.MessengerSearchResult)
        {
            RuntimeGuard.Initialize();
            // Each section is a count followed by its entries, so one friend and no others gives
            // 1, nine fields, then 0.
            WriteInteger(friends.Count);
            foreach (SearchResult friend in friends)
            {
                WriteInteger(friend.UserId);
                WriteString(friend.Username);
                WriteString(friend.Motto);
                // Online status is worked out when the packet is built, as whether the client
                // manager holds a client for that user id.
                WriteBoolean(QuantumEnvironment.GetGame().GetClientManager().GetClientByUserId(friend.UserId) != null);
                // The constant false, empty string and 0 pad every entry to the same field count.
                WriteBoolean(false);
                WriteString(string.Empty);
                WriteInteger(0);
                WriteString(friend.Look);
                WriteString(friend.LastOnline);
            }
            WriteInteger(others.Count);
            foreach (SearchResult other in others)
            {
                WriteInteger(other.UserId);
                WriteString(other.Username);
                WriteString(other.Motto);
                // This repeats the friend section's lookup, so both sections are read back with an
                // identical layout.
                WriteBoolean(QuantumEnvironment.GetGame().GetClientManager().GetClientByUserId(other.UserId) != null);
                WriteBoolean(false);
                WriteString(string.Empty);
                WriteInteger(0);
                WriteString(other.Look);
                WriteString(other.LastOnline);
            }
        }
    }
}
