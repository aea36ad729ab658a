using System.Runtime.CompilerServices;
using log4net;
using Fleck;
using VelraniaEnvironment = Quantum.QuantumEnvironment;

namespace VelraNia.Communication.Packets.Incoming.User
{
    class GetOnlineCountEvent : HJKEBICHGAKFACMCICCKDJEDKMNKLOLKBPCO.BMOPMJPCKDBJLFNPEEHDJPMDPLEGBDHPMIFO
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN(GameClient Event, string Data, IWebSocketConnection Connection)
        {
            if (!VelraniaEnvironment.GetGame().GetModule31().EGGBPDEPKCAPEJALJMJJBFACMNACEKGJOHFN(Connection))
                return;

            int InServerUsers = VelraniaEnvironment.GetGame().GetClientManager().GetConnectionCount();
            // This check comes before the floor and forces 0 whatever the limit.
            if (VelraniaEnvironment.GetSettings().GetBool("disable_online_counter"))
                InServerUsers = 0;

            int LowerLimit;
            // When the key is absent, no floor applies (the settings' TryGetInt throws on a value
            // that is not a number). With a limit of 10 and 7 users, 0 is sent; 10 users are sent
            // as 10.
            if (VelraniaEnvironment.GetSettings().TryGetInt("online_counter_lowerlimit", out LowerLimit) && InServerUsers < LowerLimit)
                InServerUsers = 0;

            // The reply is the prefix 2| followed by the count, e.g. 2|15.
            Event.ODHAFJAJBIHEHPOCDMFOBNIPIHGJIPFNOCDD("2|" + InServerUsers);
        }
    }
}
