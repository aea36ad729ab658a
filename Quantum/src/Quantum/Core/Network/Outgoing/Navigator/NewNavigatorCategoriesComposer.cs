/*
 * Serializes navigator categories into an outgoing packet. It writes a category count, then one
 * fixed-layout record per category, then the same count a second time. Each record mixes the
 * category's own values with a room count and a per-category count, both looked up by sprite id.
 */
namespace Quantum.Core.Network.Outgoing.Navigator
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Quantum.Core.Network.Outgoing;
    using Quantum.HabboHotel.Navigator;

    #endregion

    internal class NewNavigatorCategoriesComposer : ServerPacket
    {
        #region Constructors

        public NewNavigatorCategoriesComposer(int MinUserRank, int MaxUserRank, Dictionary<int, NavigatorCategory> Categories, Dictionary<int, int> NCountByCategory) : base(ServerPacketHeader.NewNavigatorCategoriesComposer)
        {
            {
                WriteInteger(Categories.Count);

                // With an empty dictionary the guard skips the loop, so the packet holds only the
                // two zero counts.
                if (Categories.Count > 0)
                {
                    foreach (var category in Categories)
                    {
                        WriteInteger(category.Value.GetId());
                        WriteInteger(1);
                        WriteInteger(1);
                        WriteInteger(category.Value.SpriteId);
                        WriteInteger(Convert.ToInt32("0x100", 16));
                        WriteString(string.Empty);
                        WriteInteger(category.Value.GetOrderId());
                        WriteInteger(category.Value.GetCategoryType());
                        WriteInteger(category.Value.GetMinRank());
                        WriteInteger(0);
                        // Both counts are keyed by SpriteId, not the category id; the dictionary
                        // indexer below throws KeyNotFoundException when NCountByCategory lacks
                        // that sprite id, which aborts the whole packet.
                        WriteInteger(QuantumEnvironment.GetGame().GetRoomManager().GetCategoryCache().GetRoomCount(category.Value.SpriteId));
                        WriteInteger(NCountByCategory[category.Value.SpriteId]);
                    }
                }

                WriteInteger(Categories.Count);
            }
        }

        #endregion
    }
}
