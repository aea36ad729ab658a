/*
 * Builds the catalog bundle list packet: two fixed leading integers and the bundle count, then for
 * each bundle its id, name, type, numeric code, description and the integer triples packed in its
 * space-separated contents string.
 */
using Quantum.Communication.Packets.Outgoing;
using Quantum.HabboHotel.Catalog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections;
using System.Runtime.CompilerServices;
namespace Quantum.Communication.Packets.Outgoing.Catalog
{
    class BundleListComposer : ServerPacket
    {
        public BundleListComposer(ICollection<CatalogBundle> e) : base(ServerPacketHeader.BundleListMessageComposer)
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            WriteInteger(1);
            {
                WriteInteger(1);
                WriteInteger(e.Count);
                foreach (var o in e)
                {
                    WriteInteger(o.Id);
                    WriteString(o.Name);
                    WriteInteger(o.Type);
                    {
                        // The code string is parsed here, so a bundle whose code is not a plain
                        // integer throws FormatException before the packet is finished.
                        WriteInteger(int.Parse(o.Code));
                        WriteString(o.Description);
                        var s = o.Contents.Split(' ');
                        WriteInteger(0);
                        // Token 0 is skipped and the rest are read in threes from index 1, e.g. "x
                        // 10 20 30 40 50 60" has 7 tokens, giving 7 / 3 = 2 triples read at x = 1
                        // and x = 4.
                        WriteInteger(s.Length / 3);
                        for (int x = 1; x < s.Length; x += 3)
                        {
                            WriteInteger(int.Parse(s[x]));
                            WriteInteger(int.Parse(s[x + 1]));
                            WriteInteger(int.Parse(s[x + 2]));
                        }
                        WriteInteger(0);
                    }
                }
            }
        }
    }
}
