using System.Runtime.CompilerServices;
using VelraNia.Communication.Connections;
using VelraNia.Communication.Outgoing;
using log4net;
using Fleck;
using VelraNia.Core;

namespace VelraNia.Communication.Packets.Incoming.User
{
    class GetOnlineCountEvent : AbstractPacketHandler
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandlePacket(SingleRoomMessageEvent Event, string Data, IWebSocketConnection Connection)
        {
            if (!VelraniaEnvironment.GetGame().GetPacketManager().IsValidConnection(Connection))
                return;

            int InServerUsers = VelraniaEnvironment.GetGame().GetClientManager().ClientCount();
            // This check comes before the floor and forces 0 whatever the limit.
            if (VelraniaEnvironment.GetConfig().GetBool("disable_online_counter"))
                InServerUsers = 0;

            int LowerLimit;
            // When the key is absent or not an int, no floor applies. With a limit of 10 and 7
            // users, 0 is sent; 10 users are sent as 10.
            if (VelraniaEnvironment.GetConfig().TryGetInt("online_counter_lowerlimit", out LowerLimit) && InServerUsers < LowerLimit)
                InServerUsers = 0;

            // The reply is the prefix 2| followed by the count, e.g. 2|15.
            Event.Send("2|" + InServerUsers);
        }
    }
}
