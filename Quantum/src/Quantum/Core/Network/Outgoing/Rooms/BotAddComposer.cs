/*
 * Builds a packet listing bots under a title: the title, the bot count, then per bot its data id,
 * name, look, a zero-based position and type.
 */
namespace Quantum.Core.Network.Outgoing.Rooms
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Quantum.Core.Network.Outgoing;
    using Quantum.HabboHotel.Rooms;

    #endregion

    internal class BotAddComposer : ServerPacket
    {
        #region Constructors

        public BotAddComposer(ICollection<Bot> Bots, string Title) : base(ServerPacketHeader.BotAddComposer)
        {
            {
                WriteString(Title);
                WriteInteger(Bots.Count);

                int I = 0;

                foreach (var Bot in Bots.ToList())
                {
                    WriteInteger(Bot.GetDataId());
                    WriteString(Bot.GetBotName());
                    WriteString(Bot.Look);
                    WriteInteger(I);
                    WriteInteger(Bot.GetBotType());

                    I++;
                }
            }
        }

        #endregion
    }
}
