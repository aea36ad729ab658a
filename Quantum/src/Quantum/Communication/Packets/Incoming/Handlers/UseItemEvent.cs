/*
 * Handles a user's use of a room item by reading an item id and a request value, then passing both
 * to the item's interaction along with a room-check result. It then fires the state-change wired
 * trigger and reports an ExploreFindItem quest event. A missing session or user, a failed session
 * check, an unknown room or an unknown item ends it silently.
 */
using System.Runtime.CompilerServices;
using Quantum.Core;
using Room = FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK.LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP;
using Item = FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI.LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF;
using WiredBoxType = NAKIPEFEMDKMHFGEDKAIBOIMCBEOODDPGMAF.HLHPKMPGCAHNNBFIEJKBJEFPFPKDGMMKJOAP;
using QuestType = EMKPFLJDGILLCAJJNJCHIBKCMNKFNNHAEKNC.ADFLJDKCNMPCNGIAHOBFNNPMDIAODKCBMIMB;

namespace Quantum.Communication.Packets.Incoming.Handlers
{
    internal partial class UseItemEvent : IPacketEvent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Parse(GameClient session, ClientPacket packet)
        {
            // Short-circuit order matters here: GetHabbo is called only once the session is known
            // to be non-null.
            if (session == null || session.GetHabbo() == null || !session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().MGFMJAKMKEEHJKDMPNFEFCGNNPKPEIGJJAJN())
            {
                return;
            }

            Room room;
            if (!QuantumEnvironment.GetGame().GetRoomManager().FBOGOMKGAMPBFCNNLCECHJMDLAMKJLILPOBA(session.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().BGJOEIGAJPEKCFNLHFGIPHHCELDPIKINBAEA(), out room))
            {
                return;
            }

            // The item id comes first in the packet and the request value second, so the two
            // PopInt calls must stay in this order.
            int itemId = packet.PopInt();
            Item item = room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(itemId);
            if (item == null)
            {
                return;
            }

            bool hasRights = false;
            // A false result does not stop the handler; it only sets the hasRights value that the
            // interaction receives.
            if (room.NHEINHLAEOFJKOILOGJONOLMNHOBFPFJHMJJ(session, false, true))
            {
                hasRights = true;
            }

            _ = item.HGFKAAHBOMLCFKGPCLDGGLLHEBMLOKDMKBDO;
            int request = packet.PopInt();
            item.ALIDMPKFACFPPJMAGPJLHBKANADJHIFJAFLB().PADAFHDMKADCKEOOFEELMAEHDIBEEGGBHHAO(session, item, request, hasRights);
            // The trigger fires after the interaction, with the user and the item as its
            // arguments.
            item.LMFEHLAOONECJGEKKEFIBNNNKMECNJAOLFBD().PKHEHCFEPKNBEPLEHDHBIKBGLGEIBPKNAPPF().OAGHLADGONCFLEIFMPMDMDENGJKAFEHIABBF(WiredBoxType.TriggerStateChanges, new object[] { session.GetHabbo(), item });

            // This event is reported on every use that reaches this point, whether or not the room
            // check passed.
            QuantumEnvironment.GetGame().GetQuestManager().LMNCINKHBBOCJIOJMCOFHNKOLNFCJCEIJHOH(session, QuestType.ExploreFindItem, item.HEECGENFDLPNOEEPMDJLPGDEOEJMJGBHHGKC().LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UseItemEvent()
        {
            Quantum.Runtime.RuntimeGuard.Initialize();
            InitializeInstance(this);
        }

        /// <summary>
        /// The per-instance hook the constructor calls; the handler holds no state, so it needs
        /// nothing from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInstance(object instance)
        {
        }
    }
}
