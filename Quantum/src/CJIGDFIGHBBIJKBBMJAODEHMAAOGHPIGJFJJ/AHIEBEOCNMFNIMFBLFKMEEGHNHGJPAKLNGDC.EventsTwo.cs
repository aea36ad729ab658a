using System.Data;
using System.Runtime.CompilerServices;
using Quantum;
using Quantum.Database.Interfaces;
using Quantum.HabboHotel.Moderation;

namespace CJIGDFIGHBBIJKBBMJAODEHMAAOGHPIGJFJJ
{
    public partial class AHIEBEOCNMFNIMFBLFKMEEGHNHGJPAKLNGDC
    {
        /// <summary>
        /// The ticket of the given id, as moderation_tickets holds it; null for an id it doesn't hold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModerationTicket GetTicket(int ticketId)
        {
            DataRow row;
            using (IQueryAdapter dbClient = QuantumEnvironment.GetDatabaseManager().GetQueryReactor())
            {
                dbClient.SetQuery("SELECT * FROM `moderation_tickets` WHERE `id` = @id LIMIT 1");
                dbClient.AddParameter("id", ticketId);
                row = dbClient.GetRow();
            }

            return row == null ? null : new ModerationTicket(row);
        }
    }
}
