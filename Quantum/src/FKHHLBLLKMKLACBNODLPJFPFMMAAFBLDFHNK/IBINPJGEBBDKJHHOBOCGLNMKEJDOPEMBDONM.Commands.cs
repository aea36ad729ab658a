using System;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;

namespace FKHHLBLLKMKLACBNODLPJFPFMMAAFBLDFHNK
{
    public sealed partial class IBINPJGEBBDKJHHOBOCGLNMKEJDOPEMBDONM
    {
        /// <summary>
        /// A copy of a room for a user (the clone command; declared nowhere): a new rooms row with
        /// the room's settings and the user as owner, and the room's furniture as the tables hold it
        /// copied into it under the user; the new room's data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BCCHCPIAENHOKHJCLIIKCKKJMNCJDGKDOJJI CloneRoom(GameClient target, int roomId)
        {
            int ownerId = target.FNJEJEMCCHHAMJDOPCKDIGBLFAJEIIHOKBLO().GetId();
            int cloneId;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("INSERT INTO `rooms` (`caption`, `owner_id`, `model_name`, `state`, `tags`, `allow_walkthrough`, `category`, `users_max`, `diagonal_enabled`, `roller_speed`, `hide_wired`) SELECT `caption`, @owner, `model_name`, `state`, `tags`, `allow_walkthrough`, `category`, `users_max`, `diagonal_enabled`, `roller_speed`, `hide_wired` FROM `rooms` WHERE `id` = @room");
                dbClient.AddParameter("owner", ownerId);
                dbClient.AddParameter("room", roomId);
                cloneId = Convert.ToInt32(dbClient.InsertQuery());
                dbClient.SetQuery("INSERT INTO `items` (`user_id`, `room_id`, `base_item`, `extra_data`, `x`, `y`, `z`, `rot`, `wall_pos`) SELECT @owner, @clone, `base_item`, `extra_data`, `x`, `y`, `z`, `rot`, `wall_pos` FROM `items` WHERE `room_id` = @room");
                dbClient.AddParameter("owner", ownerId);
                dbClient.AddParameter("clone", cloneId);
                dbClient.AddParameter("room", roomId);
                dbClient.RunQuery();
            }
            return JPFBJELEKIGMNNIFBGLJEFNMPCOEOLCLLGIF(cloneId);
        }
    }
}
