using System.Data;
using System.Runtime.CompilerServices;
using FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK;
using Quantum;
using Quantum.Database.Interfaces;

namespace FJAPGKNPBMICMCJLLNFFJOLPKACGNIDCFMNI
{
    /// <summary>
    /// Teleport links: each linked teleport names its partner in the tele_links table (one row per
    /// direction), and the partner's room is the room_id of its items row.
    /// </summary>
    public static class LJGBNINOLFNJNDJCLMCOECPIPPLKHGJEGMBG
    {
        /// <summary>
        /// True when the item has a partner and the partner stands in a room.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool JFDLLIAAHODEJALECIJILOHOKMCKGKMDLALI(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room)
        {
            int linkedId = ADLBOCFBLGGJGLBIEFGAJHGGFJBNADLKIHGE(item, room.RoomId);
            return linkedId > 0 && PNOEGGGNAOIMMEJOFPMFACBCEKPIPPOCPEJM(linkedId, room, false) > 0;
        }

        /// <summary>
        /// The id of the item's partner, or 0 when it has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ADLBOCFBLGGJGLBIEFGAJHGGFJBNADLKIHGE(LOLBNPNLFCICPANAPKDEMIBFCHKKPOBODLEF item, int roomId)
        {
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `tele_two_id` FROM `tele_links` WHERE `tele_one_id` = @id LIMIT 1");
                dbClient.AddParameter("id", item.LCHLOPFIMBPHJOOECDGGPMKNCMLJDCIBMFNO);
                DataRow row = dbClient.GetRow();
                return row == null ? 0 : System.Convert.ToInt32(row["tele_two_id"]);
            }
        }

        /// <summary>
        /// The room the linked item stands in: the given room when it holds the item, else the
        /// room_id of the item's row; 0 when the item is in no room or no longer exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int PNOEGGGNAOIMMEJOFPMFACBCEKPIPPOCPEJM(int linkedId, LHMMHNHNFPBPIFEAEFLBMMGMLMDNDHGBKNBP room, bool special)
        {
            if (room != null && room.PFCKCPKJFNEPJJEMJNNJKGEJJEBMBEOPDFJO().LACLABJJCJMDEOGLNNNEFIEBDGDJAPMMCDEJ(linkedId) != null)
            {
                return room.RoomId;
            }

            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT `room_id` FROM `items` WHERE `id` = @id LIMIT 1");
                dbClient.AddParameter("id", linkedId);
                DataRow row = dbClient.GetRow();
                return row == null ? 0 : System.Convert.ToInt32(row["room_id"]);
            }
        }
    }
}
