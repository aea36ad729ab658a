/*
 * Holds two packet types. FurniListAddComposer has static helpers that cast an object to Item or
 * string and return its base item, its upper-cased text, its rarity, or whether it is a wall item.
 * FurniListComposer writes a page of inventory items, highest id first, each with extradata, flags
 * and a floor-only tail.
 */
using Quantum.Communication.Packets.Outgoing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections;
using System.Runtime.CompilerServices;
using Quantum.HabboHotel.Items;
using Quantum.HabboHotel.Items.Utilities;

namespace Quantum.Communication.Packets.Outgoing.Inventory.Furni
{
    class FurniListAddComposer : ServerPacket
    {
        /// <summary>
        /// The argument is cast, so any non-Item throws InvalidCastException and null throws
        /// NullReferenceException; the other object-taking helpers behave the same way.
        /// </summary>
        internal static object GetBaseItemOf(object e)
        {
            return ((Item)e).GetBaseItem();
        }

        internal static object ToUpperCase(object e)
        {
            return ((string)e).ToUpper();
        }

        internal static bool IsRareItem(object e)
        {
            return ItemUtility.IsRare((Item)e);
        }

        internal static bool IsWallItemOf(object e)
        {
            return ((Item)e).IsWallItem();
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }
    }

    class FurniListComposer : ServerPacket
    {
        public FurniListComposer(IEnumerable<Item> e, int m, int o, int s) : base(ServerPacketHeader.FurniListMessageComposer)
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            // The header integers go out as s, o, m, which is the reverse of the parameter order.
            WriteInteger(s);
            WriteInteger(o);
            WriteInteger(m);
            // For example, items with ids 5, 12 and 9 are written in the order 12, 9, 5.
            foreach (var y in e.OrderByDescending(a => a.Id))
            {
                WriteInteger(y.Id);
                WriteString(y.IsFloorItem() ? "S" : "I");
                WriteInteger(y.Id);
                WriteInteger(y.GetBaseItem().SpriteId);
                // Limited items write their own five-value block here; all other items get their
                // extradata written straight into this packet by GenerateExtradata.
                if (y.LimitedNo > 0)
                {
                    WriteInteger(1);
                    WriteInteger(256);
                    WriteString(y.ExtraData);
                    WriteInteger(y.LimitedNo);
                    WriteInteger(y.LimitedTot);
                }
                else
                {
                    ItemBehaviourUtility.GenerateExtradata(y, this);
                }
                WriteBoolean(y.GetBaseItem().AllowRecycle);
                WriteBoolean(y.GetBaseItem().AllowTrade);
                // Limited items are always sent as not stackable, whatever their base item allows.
                WriteBoolean(y.LimitedNo == 0 ? y.GetBaseItem().AllowInventoryStack : false);
                WriteBoolean(ItemUtility.IsRare(y));
                WriteInteger(-1);
                WriteBoolean(false);
                WriteInteger(-1);
                // Only floor items get this extra string and integer, so floor records are longer
                // than wall records.
                if (y.IsFloorItem())
                {
                    WriteString(String.Empty);
                    WriteInteger(0);
                }
            }
        }
    }
}
